/*
 * Loads a folder of fixed-record .dat files into lists of clubs, people and staff records, turns
 * their cross-referencing IDs into display names, and lets a subset be edited on two tabs before
 * three of the files are written back. OpenDatabase reads and links everything in local variables
 * and swaps the form's lists in only after that succeeds, then refills the list and combo boxes.
 * The list boxes are index-aligned with the clubs and people lists, and each edit handler writes
 * through the selected index straight into the matching record, so SaveDatabase only has to
 * serialize the lists. Filling controls on selection raises their change handlers, which compare
 * against the record or skip a null item so that viewing a record does not alter it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace FMHTool
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// The staff ratings shown in the grid: every field that NonPlayer reads and writes, its ID aside.
		/// </summary>
		private static readonly FieldInfo[] ratingFields = typeof(NonPlayer).GetFields()
			.Where(field => field.Name != "ID" && field.Name != "Classification").ToArray();

		/// <summary>
		/// The folder SaveDatabase writes into. It stays null until the first successful open,
		/// which is also when Save is enabled.
		/// </summary>
		private string folder;
		/// <summary>
		/// Kept in file order and index-aligned with the clubListBox items, so a selected index is
		/// also a club index; people and peopleListBox follow the same rule.
		/// </summary>
		private List<Club> clubs = new List<Club>();
		private List<Person> people = new List<Person>();
		private List<NonPlayer> nonPlayers = new List<NonPlayer>();

		public Form1()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Reads the database in the folder and links its records. Throws an IOException naming the
		/// file that is missing or can't be read, and the database already open stays.
		/// </summary>
		public void OpenDatabase(string folder)
		{
			// ReadFile prefixes any read error with the file name, so of these seven files the
			// first one that fails is the one reported.
			List<Club> clubs = ReadFile(folder, "club.dat", reader => new Club(reader));
			List<Person> people = ReadFile(folder, "person.dat", reader => new Person(reader));
			List<NonPlayer> nonPlayers = ReadFile(folder, "nonplayer.dat", reader => new NonPlayer(reader));
			Dictionary<short, string> nations = ReadNames(folder, "nation.dat");
			Dictionary<short, string> firstNames = ReadNames(folder, "first_name.dat");
			Dictionary<short, string> secondNames = ReadNames(folder, "second_name.dat");
			Dictionary<short, string> commonNames = ReadNames(folder, "common_name.dat");

			// A duplicate ID makes ToDictionary throw ArgumentException here, still before any
			// field of the form is replaced.
			Dictionary<short, Club> clubById = clubs.ToDictionary(club => club.ID);
			Dictionary<short, Person> personById = people.ToDictionary(person => person.ID);
			Dictionary<short, NonPlayer> nonPlayerById = nonPlayers.ToDictionary(nonPlayer => nonPlayer.ID);
			// Full names are built in their own pass because the next loop copies FullName from
			// other people, who may come later in the list. Example: name IDs 1 and 1 naming John
			// and Smith give John Smith. A missing name ID leaves FullName null.
			foreach (Person person in people)
			{
				if (firstNames.ContainsKey(person.FirstNameID) && secondNames.ContainsKey(person.SecondNameID))
					person.FullName = firstNames[person.FirstNameID] + " " + secondNames[person.SecondNameID];
			}
			foreach (Person person in people)
			{
				Link(commonNames, person.CommonNameID, ref person.CommonName, name => name);
				Link(nations, person.Nationality, ref person.NationalityName, name => name);
				Link(nations, person.SecondNationality, ref person.SecondNationalityName, name => name);
				// Club names keep their NUL padding in the record, so they are trimmed before
				// being copied into the person's display fields.
				Link(clubById, person.ClubContracted, ref person.ClubName, club => club.Name.TrimEnd('\0'));
				Link(clubById, person.NationClubContracted, ref person.NationName, club => club.Name.TrimEnd('\0'));
				Link(clubById, person.FavouriteClub, ref person.FavouriteClubName, club => club.Name.TrimEnd('\0'));
				Link(personById, person.FavouritePerson, ref person.FavouritePersonName, other => other.FullName);
				Link(personById, person.DislikedPerson, ref person.DislikedPersonName, other => other.FullName);
				// Unlike Link, TryGetValue sets NonPlayingData to null when no staff record has
				// the ID, and the People tab then shows an empty grid.
				nonPlayerById.TryGetValue(person.NonPlayingDataID, out person.NonPlayingData);
			}
			foreach (Club club in clubs)
			{
				Link(nations, club.Nation, ref club.NationalityName, name => name);
				Link(personById, club.ManagerID, ref club.Manager, manager => manager.FullName);
			}

			// The lists are assigned before the list boxes are refilled, because refilling and
			// selecting run handlers that index these lists.
			this.folder = folder;
			this.clubs = clubs;
			this.people = people;
			this.nonPlayers = nonPlayers;
			// One array of NationListItem objects fills both combo boxes, so a nation sits at the
			// same index in either.
			object[] nationItems = nations.Select(nation => new NationListItem(nation.Value, nation.Key)).ToArray();
			clubNationComboBox.Items.Clear();
			clubNationComboBox.Items.AddRange(nationItems);
			nationalityComboBox.Items.Clear();
			nationalityComboBox.Items.AddRange(nationItems);
			clubListBox.Items.Clear();
			clubListBox.Items.AddRange(clubs.Select(club => club.Name.TrimEnd('\0')).ToArray());
			peopleListBox.Items.Clear();
			peopleListBox.Items.AddRange(people.Select(person => person.FullName ?? String.Empty).ToArray());
			tabControl.Enabled = saveToolStripMenuItem.Enabled = true;
			// Selecting the first entry runs the selection handler, which fills the detail
			// controls; an empty file leaves nothing selected.
			if (clubs.Count > 0)
				clubListBox.SelectedIndex = 0;
			if (people.Count > 0)
				peopleListBox.SelectedIndex = 0;
		}

		/// <summary>
		/// Writes the clubs, people and staff records back into the opened folder, in the order they were read.
		/// </summary>
		public void SaveDatabase()
		{
			// File.Create truncates the old file, and records go back to back with nothing between
			// them, the layout ReadFile reads.
			using (var writer = new BinaryWriter(File.Create(Path.Combine(folder, "club.dat"))))
				clubs.ForEach(club => club.Write(writer));
			using (var writer = new BinaryWriter(File.Create(Path.Combine(folder, "person.dat"))))
				people.ForEach(person => person.Write(writer));
			using (var writer = new BinaryWriter(File.Create(Path.Combine(folder, "nonplayer.dat"))))
				nonPlayers.ForEach(nonPlayer => nonPlayer.Write(writer));
		}

		/// <summary>
		/// Reads until the stream position reaches its length, so read must consume exactly one
		/// whole record. A file ending inside a record throws EndOfStreamException, an IOException,
		/// and is wrapped like a missing file; an empty file gives an empty list. Example: a
		/// missing nation.dat gives a message starting "nation.dat: ".
		/// </summary>
		private static List<T> ReadFile<T>(string folder, string file, Func<BinaryReader, T> read)
		{
			var records = new List<T>();
			try
			{
				using (var reader = new BinaryReader(File.OpenRead(Path.Combine(folder, file))))
				{
					while (reader.BaseStream.Position < reader.BaseStream.Length)
						records.Add(read(reader));
				}
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
			{
				throw new IOException(file + ": " + ex.Message, ex);
			}
			return records;
		}

		/// <summary>
		/// Each record is a short ID and a text of TextLength.Standard, trimmed of NULs; a repeated
		/// ID keeps the last name read instead of throwing.
		/// </summary>
		private static Dictionary<short, string> ReadNames(string folder, string file)
		{
			var names = new Dictionary<short, string>();
			foreach (var name in ReadFile(folder, file, reader => new KeyValuePair<short, string>(reader.ReadInt16(), reader.ReadString(TextLength.Standard))))
				names[name.Key] = name.Value.TrimEnd('\0');
			return names;
		}

		/// <summary>
		/// Sets the field to the name of the record with the ID; an ID with no record leaves it as it was.
		/// </summary>
		private static void Link<T>(Dictionary<short, T> records, short id, ref string field, Func<T, string> name)
		{
			// The field is taken by ref so one helper fills any string field of a person or club;
			// name picks the text, such as a trimmed club name or a full name.
			T record;
			if (records.TryGetValue(id, out record))
				field = name(record);
		}

		private static void SelectNation(ComboBox comboBox, short id)
		{
			// FindIndex gives -1 when no nation has the ID, which clears the selection; the change
			// event then carries a null SelectedItem, which both nation handlers ignore.
			comboBox.SelectedIndex = comboBox.Items.Cast<NationListItem>().ToList().FindIndex(nation => nation.ID == id);
		}

		/// <summary>
		/// The dialog opens on the button's colour. On cancel, record and button stay as they were;
		/// otherwise the record gets the colour as returned and the button shows it with alpha
		/// forced to 255.
		/// </summary>
		private void PickColour(Button button, ref Color colour)
		{
			colorDialog.Color = button.BackColor;
			if (colorDialog.ShowDialog(this) != DialogResult.OK)
				return;
			colour = colorDialog.Color;
			button.BackColor = Color.FromArgb(255, colour);
		}

		private void openToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (openFileDialog.ShowDialog(this) != DialogResult.OK)
				return;
			try
			{
				// The other files are looked for in the folder of the chosen club.dat.
				OpenDatabase(Path.GetDirectoryName(openFileDialog.FileName));
			}
			catch (IOException ex)
			{
				MessageBox.Show(this, ex.Message, "FMHTool");
			}
		}

		private void saveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveDatabase();
		}

		private void clubListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (clubListBox.SelectedIndex < 0)
				return;
			Club club = clubs[clubListBox.SelectedIndex];
			// Setting these controls raises their change handlers, which find the values equal to
			// the record's and leave it as it is.
			nameTextBox.Text = club.Name.TrimEnd('\0');
			shortNameTextBox.Text = club.ShortName.TrimEnd('\0');
			SelectNation(clubNationComboBox, club.Nation);
			foreground1Button.BackColor = Color.FromArgb(255, club.ForegroundColour1);
			background1Button.BackColor = Color.FromArgb(255, club.BackgroundColour1);
			foreground2Button.BackColor = Color.FromArgb(255, club.ForegroundColour2);
			background2Button.BackColor = Color.FromArgb(255, club.BackgroundColour2);
			clubInfoLabel.Text = String.Format("Manager: {0}\nAttendance: {1} (minimum {2}, maximum {3})\nReputation: {4}",
				club.Manager, club.Attendance, club.MinimumAttendance, club.MaximumAttendance, club.Reputation);
		}

		private void nameTextBox_TextChanged(object sender, EventArgs e)
		{
			Club club = clubs[clubListBox.SelectedIndex];
			// Without this check, filling the box on selection would write the trimmed text back
			// into the record and reset the list entry.
			if (nameTextBox.Text == club.Name.TrimEnd('\0'))
				return;
			club.Name = nameTextBox.Text;
			// The list entry is replaced so the club list shows the name as it is typed.
			clubListBox.Items[clubListBox.SelectedIndex] = club.Name;
		}

		private void shortNameTextBox_TextChanged(object sender, EventArgs e)
		{
			Club club = clubs[clubListBox.SelectedIndex];
			if (shortNameTextBox.Text != club.ShortName.TrimEnd('\0'))
				club.ShortName = shortNameTextBox.Text;
		}

		private void clubNationComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			var nation = clubNationComboBox.SelectedItem as NationListItem;
			if (nation == null)
				return;
			clubs[clubListBox.SelectedIndex].Nation = nation.ID;
			clubs[clubListBox.SelectedIndex].NationalityName = nation.Name;
		}

		private void foreground1Button_Click(object sender, EventArgs e)
		{
			// Club is a class, so the ref reaches the colour field of the selected record itself.
			PickColour(foreground1Button, ref clubs[clubListBox.SelectedIndex].ForegroundColour1);
		}

		private void background1Button_Click(object sender, EventArgs e)
		{
			PickColour(background1Button, ref clubs[clubListBox.SelectedIndex].BackgroundColour1);
		}

		private void foreground2Button_Click(object sender, EventArgs e)
		{
			PickColour(foreground2Button, ref clubs[clubListBox.SelectedIndex].ForegroundColour2);
		}

		private void background2Button_Click(object sender, EventArgs e)
		{
			PickColour(background2Button, ref clubs[clubListBox.SelectedIndex].BackgroundColour2);
		}

		private void peopleListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (peopleListBox.SelectedIndex < 0)
				return;
			Person person = people[peopleListBox.SelectedIndex];
			DateTime born = Utils.ParseFMDate(person.DateOfBirth.Day, person.DateOfBirth.Year);
			// A contract date shows only for someone with a club; ClubContracted -1 shows "-" even
			// when a national team contract is set.
			string expires = person.ClubContracted == -1 ? "-"
				: Utils.ParseFMDate(person.ClubContractExpires.Day, person.ClubContractExpires.Year).ToShortDateString();
			personInfoLabel.Text = String.Format("Common name: {0}\nBorn: {1}\nSecond nationality: {2}\nJob: {3}\nContract expires: {4}\n" +
				"Value: {5}\nWage: {6}\nFavourite club: {7}\nFavourite person: {8}\nDisliked person: {9}",
				person.CommonName, born.ToShortDateString(), person.SecondNationalityName, person.Job, expires,
				person.Value, person.Wage, person.FavouriteClubName, person.FavouritePersonName, person.DislikedPersonName);
			SelectNation(nationalityComboBox, person.Nationality);
			// Rows follow ratingFields in order, so row N edits ratingFields[N]; values are shown
			// as text and converted back on edit.
			staffGridView.Rows.Clear();
			if (person.NonPlayingData != null)
			{
				foreach (FieldInfo field in ratingFields)
					staffGridView.Rows.Add(field.Name, field.GetValue(person.NonPlayingData).ToString());
			}
		}

		private void nationalityComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			var nation = nationalityComboBox.SelectedItem as NationListItem;
			if (nation == null)
				return;
			people[peopleListBox.SelectedIndex].Nationality = nation.ID;
			people[peopleListBox.SelectedIndex].NationalityName = nation.Name;
		}

		/// <summary>
		/// Stores an edited rating; a value that doesn't fit the field's type is refused and the old value shown again.
		/// </summary>
		private void staffGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Edits in the read-only rating column and in the header row, index -1, are ignored.
			if (e.ColumnIndex != valueColumn.Index || e.RowIndex < 0)
				return;
			NonPlayer staff = people[peopleListBox.SelectedIndex].NonPlayingData;
			FieldInfo field = ratingFields[e.RowIndex];
			DataGridViewCell cell = staffGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
			try
			{
				// Convert.ChangeType parses the cell text into the field's own type: "300" throws
				// OverflowException for a type that can't hold it, and "good" throws
				// FormatException.
				field.SetValue(staff, Convert.ChangeType(cell.Value, field.FieldType));
			}
			catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is InvalidCastException)
			{
				// Setting the cell raises this event again; that pass converts the old text and
				// stores the same value.
				cell.Value = field.GetValue(staff).ToString();
			}
		}
	}
}
