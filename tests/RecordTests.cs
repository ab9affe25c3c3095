/*
 * Checks the record classes against synthetic byte arrays. Each record test parses bytes through
 * Club, Person or NonPlayer, compares fields with the bytes at known offsets, then writes the
 * object back to confirm the layout is reproduced byte for byte. Other tests cover club colour
 * adjustment on load, attendance stored in tens, the job text built from contracts, day-count date
 * parsing, and 16-bit ARGB1555 colour conversion in both directions.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Xunit;

namespace FMHTool.Tests
{
	public class RecordTests
	{
		private const int ClubSize = 189;
		/// <summary>
		/// Start of four 16-bit colours: foreground and background for the first kit, then for the
		/// second.
		/// </summary>
		private const int ColoursOffset = 83;

		/// <summary>
		/// A record of the given size whose bytes count up from 1, so that every field holds its own value.
		/// </summary>
		private static byte[] Record(int size)
		{
			// Sizes above 255 would wrap the byte cast and repeat values; every size used here
			// stays below that.
			return Enumerable.Range(1, size).Select(i => (byte)i).ToArray();
		}

		private static BinaryReader Reader(byte[] bytes)
		{
			return new BinaryReader(new MemoryStream(bytes));
		}

		private static byte[] Written(Action<BinaryWriter> write)
		{
			var stream = new MemoryStream();
			write(new BinaryWriter(stream));
			return stream.ToArray();
		}

		[Fact]
		public void RecordsReadAndWrittenBackKeepTheirLayout()
		{
			byte[] clubRecord = Record(ClubSize);
			var club = new Club(Reader(clubRecord));
			// Offsets 93 and 94 hold 94 and 95, so the stored short is 0x5F5E (24414) and
			// Attendance should read 244140.
			Assert.Equal(BitConverter.ToInt16(clubRecord, 93) * 10, club.Attendance);
			Assert.Equal(BitConverter.ToInt16(clubRecord, 104), club.Stadium);
			Assert.Equal(BitConverter.ToInt16(clubRecord, 186), club.FirstTeamID);
			// The counting bytes give four distinct colours with the top bit clear, so no colour
			// adjustment disturbs the write-back.
			Assert.Equal(clubRecord, Written(club.Write));

			byte[] personRecord = Record(62);
			var person = new Person(Reader(personRecord));
			Assert.Equal(BitConverter.ToInt16(personRecord, 60), person.DislikedPerson);
			Assert.Equal(personRecord, Written(person.Write));

			byte[] nonPlayerRecord = Record(30);
			var nonPlayer = new NonPlayer(Reader(nonPlayerRecord));
			// PreferredFormation is the last byte of the 30-byte record, which counts up to 30.
			Assert.Equal(30, nonPlayer.PreferredFormation);
			Assert.Equal(nonPlayerRecord, Written(nonPlayer.Write));
		}

		/// <summary>
		/// Rows: equal first-kit colours turn that foreground black, or to 255 when both are
		/// already 0; a second kit equal to the first gets its colours swapped.
		/// </summary>
		[Theory]
		[InlineData(0x1234, 0x1234, 1, 2, 0, 0x1234, 1, 2)]
		[InlineData(0, 0, 1, 2, 255, 0, 1, 2)]
		[InlineData(1, 2, 1, 2, 1, 2, 2, 1)]
		public void ClubColoursFollowTheEqualColourRule(int foreground1, int background1, int foreground2, int background2,
			int newForeground1, int newBackground1, int newForeground2, int newBackground2)
		{
			byte[] record = Record(ClubSize);
			var colours = new[] { foreground1, background1, foreground2, background2 };
			// Each colour fills two bytes, so the four land at offsets 83, 85, 87 and 89.
			for (int i = 0; i < 4; i++)
				BitConverter.GetBytes((ushort)colours[i]).CopyTo(record, ColoursOffset + 2 * i);

			var club = new Club(Reader(record));
			var converter = new ColorConverter();
			Assert.Equal(newForeground1, converter.ToARGB1555(club.ForegroundColour1));
			Assert.Equal(newBackground1, converter.ToARGB1555(club.BackgroundColour1));
			Assert.Equal(newForeground2, converter.ToARGB1555(club.ForegroundColour2));
			Assert.Equal(newBackground2, converter.ToARGB1555(club.BackgroundColour2));
		}

		[Fact]
		public void ClubWriteClearsTheAlphaBitAndStoresAttendanceInTens()
		{
			byte[] record = Record(ClubSize);
			// Sets bit 15 of the first colour, its alpha bit: byte 84 goes from 0x55 to 0xD5, and
			// Write must store 0x55 again.
			record[ColoursOffset + 1] |= 0x80;
			var club = new Club(Reader(record));
			club.Attendance = 12345;
			byte[] written = Written(club.Write);
			Assert.Equal(record[ColoursOffset + 1] & 0x7F, written[ColoursOffset + 1]);
			// 12345 is stored as 1234, so the last digit is dropped.
			Assert.Equal(1234, BitConverter.ToInt16(written, 93));
		}

		[Theory]
		[InlineData(1, 2, "Club/Nation")]
		[InlineData(-1, 2, "Nation")]
		[InlineData(1, -1, "Club")]
		[InlineData(-1, -1, "")]
		public void JobNamesTheContracts(short club, short nation, string job)
		{
			var person = new Person { ClubContracted = club, NationClubContracted = nation, NationName = "Nation" };
			// ClubName is set only for a club contract, so the row with neither contract has no
			// names to join.
			if (club != -1)
				person.ClubName = "Club";
			Assert.Equal(job, person.Job);
		}

		/// <summary>
		/// The day count is zero-based: 59 is 29 February in 2024 but 1 March in 2023, and 365 in a
		/// non-leap year is past the end and yields 1 January of year 1.
		/// </summary>
		[Theory]
		[InlineData(59, 2024, 2024, 2, 29)]
		[InlineData(60, 2024, 2024, 3, 1)]
		[InlineData(59, 2023, 2023, 3, 1)]
		[InlineData(365, 2023, 1, 1, 1)]
		public void ParseFMDateCountsDaysFromTheFirstOfJanuary(int days, int year, int expectedYear, int month, int day)
		{
			Assert.Equal(new DateTime(expectedYear, month, day), Utils.ParseFMDate(days, year));
		}

		/// <summary>
		/// Five-bit channels widen to eight bits, with 31 becoming 255 and 1 becoming 8; in 0x0021
		/// green and blue are both 1, and the top bit is the alpha.
		/// </summary>
		[Theory]
		[InlineData(0xFFFF, 255, 255, 255, 255)]
		[InlineData(0x7C00, 0, 255, 0, 0)]
		[InlineData(0x0021, 0, 0, 8, 8)]
		public void ARGB1555ConvertsBothWays(int argb1555, int alpha, int red, int green, int blue)
		{
			var converter = new ColorConverter();
			Assert.Equal(Color.FromArgb(alpha, red, green, blue), converter.FromARGB1555((ushort)argb1555));
			Assert.Equal(argb1555, converter.ToARGB1555(Color.FromArgb(alpha, red, green, blue)));
		}
	}
}
