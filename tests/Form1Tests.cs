/*
 * Builds a small database in a fresh temporary folder for each test, opens it in the form, and
 * drives the form through controls found by name, checking the labels shown and the files
 * SaveDatabase writes. Name IDs count from 1 in file order, and person N has first and second name
 * ID N+1, so people 0, 1 and 2 are John Smith, Jim Brown and Bob Green. Dispose removes the form
 * and the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace FMHTool.Tests
{
	public class Form1Tests : IDisposable
	{
		private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		private readonly Form1 form = new Form1();

		public Form1Tests()
		{
			Directory.CreateDirectory(folder);
			// Club 0 is managed by person 0; clubs 1 and 2 have no manager. Every club has nation
			// 1, Englandia.
			WriteFile("club.dat", writer =>
			{
				NewClub(0, "Alpha FC", 0).Write(writer);
				NewClub(1, "Beta United", -1).Write(writer);
				NewClub(2, "Nationland", -1).Write(writer);
			});
			// Person 0 is at Alpha FC and Nationland, likes Beta United and Jim Brown, and has
			// staff record 0; person 1 has no links; person 2 has only Nationland and staff record
			// 1.
			WriteFile("person.dat", writer =>
			{
				NewPerson(0, 0, 2, 1, 1, 0).Write(writer);
				NewPerson(1, -1, -1, -1, -1, -1).Write(writer);
				NewPerson(2, -1, 2, -1, -1, 1).Write(writer);
			});
			WriteFile("nonplayer.dat", writer =>
			{
				new NonPlayer { ID = 0, Tactics = 15 }.Write(writer);
				new NonPlayer { ID = 1, Tactics = 5 }.Write(writer);
			});
			WriteNames("nation.dat", "Englandia", "Scotlandia", "Walesia");
			WriteNames("first_name.dat", "John", "Jim", "Bob");
			WriteNames("second_name.dat", "Smith", "Brown", "Green");
			WriteNames("common_name.dat", "Johnny");
			// Opening selects club 0 and person 0, which the tests that don't change the selection
			// rely on.
			form.OpenDatabase(folder);
		}

		public void Dispose()
		{
			form.Dispose();
			Directory.Delete(folder, true);
		}

		private static Club NewClub(short id, string name, short manager)
		{
			return new Club { ID = id, Name = name, ShortName = name.Substring(0, 4), Nation = 1, ManagerID = manager,
				SquadList = Enumerable.Repeat((short)-1, 36).ToList() };
		}

		private static Person NewPerson(short id, short club, short nationClub, short favouriteClub, short favouritePerson, short nonPlayer)
		{
			// The form shows day 100 of 2027 as 11 April 2027 and day 59 of 1988 as 29 February
			// 1988, so days count from 0 at 1 January.
			var date = new FMHDate(100, 2027);
			return new Person { ID = id, FirstNameID = (short)(id + 1), SecondNameID = (short)(id + 1), CommonNameID = 1,
				DateOfBirth = new FMHDate(59, 1988), Nationality = 1, SecondNationality = -1, ClubContracted = club,
				NationClubContracted = nationClub, NationContractStart = date, NationContractExpires = date,
				ClubContractStart = date, ClubContractExpires = date, FavouriteClub = favouriteClub,
				FavouritePerson = favouritePerson, DislikedPerson = -1, NonPlayingDataID = nonPlayer };
		}

		private void WriteFile(string file, Action<BinaryWriter> write)
		{
			using (var writer = new BinaryWriter(File.Create(Path.Combine(folder, file))))
				write(writer);
		}

		private void WriteNames(string file, params string[] names)
		{
			WriteFile(file, writer =>
			{
				for (short i = 0; i < names.Length; i++)
				{
					writer.Write((short)(i + 1));
					// Each name is a short ID followed by its text padded with NULs to
					// TextLength.Standard, the width ReadNames reads and trims.
					writer.Write(Encoding.Default.GetBytes(names[i].PadRight(TextLength.Standard, '\0')));
				}
			});
		}

		private List<T> ReadBack<T>(string file, Func<BinaryReader, T> read)
		{
			var records = new List<T>();
			using (var reader = new BinaryReader(File.OpenRead(Path.Combine(folder, file))))
				while (reader.BaseStream.Position < reader.BaseStream.Length)
					records.Add(read(reader));
			return records;
		}

		private T Find<T>(string name) where T : Control
		{
			// Controls.Find also searches inside the tab pages; Single fails the test when a name
			// is missing or repeated.
			return (T)form.Controls.Find(name, true).Single();
		}

		private string PersonLabel(int index)
		{
			// Setting the selection runs the form's handler, which rebuilds the label before it is
			// read.
			Find<ListBox>("peopleListBox").SelectedIndex = index;
			return Find<Label>("personInfoLabel").Text;
		}

		[Fact]
		public void OpeningADatabaseLinksItsNames()
		{
			Assert.Contains("Manager: John Smith", Find<Label>("clubInfoLabel").Text);
			string label = PersonLabel(0);
			Assert.Contains("Common name: Johnny", label);
			Assert.Contains("Born: " + new DateTime(1988, 2, 29).ToShortDateString(), label);
			Assert.Contains("Job: Alpha FC/Nationland", label);
			Assert.Contains("Contract expires: " + new DateTime(2027, 4, 11).ToShortDateString(), label);
			Assert.Contains("Favourite club: Beta United", label);
			Assert.Contains("Favourite person: Jim Brown", label);
			Assert.Contains("Disliked person: -", label);
			Assert.Equal("Englandia", Find<ComboBox>("nationalityComboBox").Text);
		}

		[Fact]
		public void PeopleWithoutAClubShowNoContract()
		{
			string label = PersonLabel(1);
			// Person 1 has neither club nor national club, so the job is empty, and without a
			// staff record the grid has no rows.
			Assert.Contains("Job: \n", label);
			Assert.Contains("Contract expires: -", label);
			Assert.Contains("Favourite club: -", label);
			Assert.Empty(Find<DataGridView>("staffGridView").Rows);
			label = PersonLabel(2);
			Assert.Contains("Job: Nationland\n", label);
			Assert.Contains("Contract expires: -", label);
		}

		[Fact]
		public void AnEditedClubIsSaved()
		{
			Find<ListBox>("clubListBox").SelectedIndex = 1;
			Find<TextBox>("nameTextBox").Text = "Gamma Town";
			// MaxLength does not limit text set from code, so this long value reaches the record,
			// and the saved file keeps its first 26 characters.
			Find<TextBox>("shortNameTextBox").Text = "Gamma Town Football Club Reserves";
			// Index 2 is the third nation, Walesia, whose ID is 3.
			Find<ComboBox>("clubNationComboBox").SelectedIndex = 2;
			Assert.Equal("Gamma Town", Find<ListBox>("clubListBox").Items[1]);
			form.SaveDatabase();

			List<Club> clubs = ReadBack("club.dat", reader => new Club(reader));
			Assert.Equal("Gamma Town".PadRight(TextLength.Standard, '\0'), clubs[1].Name);
			Assert.Equal(3, clubs[1].Nation);
			Assert.Equal("Gamma Town Football Club R", clubs[1].ShortName);
			Assert.Equal("Alpha FC".PadRight(TextLength.Standard, '\0'), clubs[0].Name);
		}

		[Fact]
		public void AFolderWithoutNationDatIsRefused()
		{
			File.Delete(Path.Combine(folder, "nation.dat"));
			// After the failed open, the club list must still show the three clubs from the
			// constructor.
			IOException error = Assert.Throws<IOException>(() => form.OpenDatabase(folder));
			Assert.Contains("nation.dat", error.Message);
			Assert.Equal(new object[] { "Alpha FC", "Beta United", "Nationland" }, Find<ListBox>("clubListBox").Items.Cast<object>());
		}

		[Fact]
		public void ANationalityAndARatingAreSaved()
		{
			// Person 2's staff record is record 1, with Tactics 5.
			PersonLabel(2);
			// Index 1 is Scotlandia, whose ID is 2.
			Find<ComboBox>("nationalityComboBox").SelectedIndex = 1;
			DataGridViewRow tactics = Find<DataGridView>("staffGridView").Rows.Cast<DataGridViewRow>().Single(row => (string)row.Cells[0].Value == "Tactics");
			tactics.Cells[1].Value = "77";
			form.SaveDatabase();

			Assert.Equal(2, ReadBack("person.dat", reader => new Person(reader))[2].Nationality);
			Assert.Equal(77, ReadBack("nonplayer.dat", reader => new NonPlayer(reader))[1].Tactics);
		}

		[Theory]
		[InlineData("300")]
		[InlineData("good")]
		public void ARatingThatDoesNotFitIsRefused(string value)
		{
			// This row belongs to person 0, whose staff record has Tactics 15.
			DataGridViewRow tactics = Find<DataGridView>("staffGridView").Rows.Cast<DataGridViewRow>().Single(row => (string)row.Cells[0].Value == "Tactics");
			tactics.Cells[1].Value = value;
			Assert.Equal("15", tactics.Cells[1].FormattedValue);
			form.SaveDatabase();
			Assert.Equal(15, ReadBack("nonplayer.dat", reader => new NonPlayer(reader))[0].Tactics);
		}
	}
}
