/*
 * Represents one person record, read in a fixed field order by the BinaryReader constructor and
 * written back in the same order by Write. The record itself stores only numeric references: name
 * IDs, nation and club IDs, links to playing and non-playing data, and favourite or disliked club
 * and people. The matching string and object fields are never read or written here and keep their
 * defaults until other code fills them. Job combines the resolved club and nation names into one
 * display string.
 */
using System;
using System.IO;

namespace FMHTool
{
	public class Person
	{
		public short ID;
		public short FirstNameID;
		public short SecondNameID;
		public short CommonNameID;
		public String FullName;
		public String CommonName;
		public FMHDate DateOfBirth;
		public short Nationality;
		public short SecondNationality;
		public String NationalityName;
		public String SecondNationalityName;
		public short ClubContracted;
		public byte ClubJob;
		/// <summary>
		/// Defaults to empty so that Job returns an empty string, not null, when no club name has
		/// been assigned.
		/// </summary>
		public String ClubName = String.Empty;
		public FMHDate ClubContractStart;
		public FMHDate ClubContractExpires;
		public short Wage;
		/// <summary>
		/// Unsigned, so it ranges from 0 to 65535. It is read with ReadUInt16 and written as
		/// UInt16, so values above 32767 survive a round trip.
		/// </summary>
		public UInt16 Value;
		public short NationClubContracted;
		public String NationName;
		public byte NationJob;
		public FMHDate NationContractStart;
		public FMHDate NationContractExpires;
		public byte InternationalApps;
		public byte InternationalGoals;
		public byte Adaptability;
		public byte Ambition;
		public byte Determination;
		public byte Loyalty;
		public byte Pressure;
		public byte Professionalism;
		public byte Sportsmanship;
		public byte Temperament;
		public short PlayingDataID;
		public short NonPlayingDataID;
		/// <summary>
		/// Not filled by this class. Only PlayingDataID and NonPlayingDataID come from the record,
		/// and resolving them to objects is left to the caller.
		/// </summary>
		public Player PlayingData;
		public NonPlayer NonPlayingData;
		public short FavouriteClub;
		public short FavouritePerson;
		public short DislikedPerson;
		/// <summary>
		/// The dash is a placeholder that shows until a resolved name is assigned, since the record
		/// holds only the referenced IDs.
		/// </summary>
		public String FavouriteClubName = "-";
		public String FavouritePersonName = "-";
		public String DislikedPersonName = "-";

		public Person()
		{

		}

		/// <summary>
		/// Reads the fields in the same order Write emits them. Dates are read through ReadDate,
		/// and each of those occupies whatever bytes ReadDate consumes.
		/// </summary>
		public Person(BinaryReader reader)
		{
			this.ID = reader.ReadInt16();
			this.FirstNameID = reader.ReadInt16();
			this.SecondNameID = reader.ReadInt16();
			this.CommonNameID = reader.ReadInt16();
			// Write stores each date as its Day followed by its Year, so a record only round-trips
			// if ReadDate reads that same layout.
			this.DateOfBirth = reader.ReadDate();
			this.Nationality = reader.ReadInt16();
			this.SecondNationality = reader.ReadInt16();
			this.NationClubContracted = reader.ReadInt16();
			this.NationJob = reader.ReadByte();
			this.NationContractStart = reader.ReadDate();
			this.NationContractExpires = reader.ReadDate();
			this.InternationalApps = reader.ReadByte();
			this.InternationalGoals = reader.ReadByte();
			this.ClubContracted = reader.ReadInt16();
			this.ClubJob = reader.ReadByte();
			this.ClubContractStart = reader.ReadDate();
			this.ClubContractExpires = reader.ReadDate();
			this.Wage = reader.ReadInt16();
			this.Value = reader.ReadUInt16();
			this.Adaptability = reader.ReadByte();
			this.Ambition = reader.ReadByte();
			this.Determination = reader.ReadByte();
			this.Loyalty = reader.ReadByte();
			this.Pressure = reader.ReadByte();
			this.Professionalism = reader.ReadByte();
			this.Sportsmanship = reader.ReadByte();
			this.Temperament = reader.ReadByte();
			this.PlayingDataID = reader.ReadInt16();
			this.NonPlayingDataID = reader.ReadInt16();
			this.FavouriteClub = reader.ReadInt16();
			this.FavouritePerson = reader.ReadInt16();
			this.DislikedPerson = reader.ReadInt16();
		}

		/// <summary>
		/// Mirrors the reader constructor field for field. Reordering either one without the other
		/// shifts every later field in saved data.
		/// </summary>
		public void Write(BinaryWriter writer)
		{
			writer.Write(this.ID);
			writer.Write(this.FirstNameID);
			writer.Write(this.SecondNameID);
			writer.Write(this.CommonNameID);
			// Each FMHDate is split into its Day and Year parts here rather than written as one
			// value.
			writer.Write(this.DateOfBirth.Day);
			writer.Write(this.DateOfBirth.Year);
			writer.Write(this.Nationality);
			writer.Write(this.SecondNationality);
			writer.Write(this.NationClubContracted);
			writer.Write(this.NationJob);
			writer.Write(this.NationContractStart.Day);
			writer.Write(this.NationContractStart.Year);
			writer.Write(this.NationContractExpires.Day);
			writer.Write(this.NationContractExpires.Year);
			writer.Write(this.InternationalApps);
			writer.Write(this.InternationalGoals);
			writer.Write(this.ClubContracted);
			writer.Write(this.ClubJob);
			writer.Write(this.ClubContractStart.Day);
			writer.Write(this.ClubContractStart.Year);
			writer.Write(this.ClubContractExpires.Day);
			writer.Write(this.ClubContractExpires.Year);
			writer.Write(this.Wage);
			writer.Write(this.Value);
			writer.Write(this.Adaptability);
			writer.Write(this.Ambition);
			writer.Write(this.Determination);
			writer.Write(this.Loyalty);
			writer.Write(this.Pressure);
			writer.Write(this.Professionalism);
			writer.Write(this.Sportsmanship);
			writer.Write(this.Temperament);
			writer.Write(this.PlayingDataID);
			writer.Write(this.NonPlayingDataID);
			writer.Write(this.FavouriteClub);
			writer.Write(this.FavouritePerson);
			writer.Write(this.DislikedPerson);
		}

		/// <summary>
		/// Builds a display string from the resolved names, using -1 in the contract IDs as the
		/// marker for having no club or no nation job.
		/// </summary>
		public String Job
		{
			get
			{
				// With both contracts set, for example club name "A" and nation name "B", the
				// result is "A/B". With only a nation contract it is just the nation name.
				// Otherwise it falls back to ClubName, which is empty when neither contract exists
				// and no name was assigned.
				if (this.NationClubContracted != -1 && this.ClubContracted != -1)
				{
					return this.ClubName + '/' + this.NationName;
				}
				else if (this.NationClubContracted != -1 && this.ClubContracted == -1)
				{
					return this.NationName;
				}
				else
				{
					return this.ClubName;
				}
			}
		}
	}
}
