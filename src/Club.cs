/*
 * Reads and writes one club record of a fixed-width binary data file, keeping it as public fields.
 * The BinaryReader constructor reads the fields in file order. It turns the four stored 16-bit kit
 * colours into Color values after repairing unreadable pairs, and it scales the attendance figures
 * by ten. Write emits the same fields in the same order, so the two methods must change together
 * to keep the layout intact. Text fields take fixed widths from TextLength.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.IO;

namespace FMHTool
{
    /// <summary>
    /// Class that holds information about an in-game club
    /// </summary>
    public class Club
    {
        public short ID;
        public string Name;
        public byte NameGender;
        public string ShortName;
        public byte ShortNameGender;
        public short Nation;
        public string NationalityName;
        /// <summary>
        /// Holds the four colour words exactly as read, in foreground1, background1, foreground2,
        /// background2 order; the repairs below change only the Color fields, and Write saves
        /// those, not this array.
        /// </summary>
        public ushort[] Colors = new ushort[4];

        public Color ForegroundColour1;
        public Color BackgroundColour1;
        public Color ForegroundColour2;
        public Color BackgroundColour2;

        public byte ProfessionalStatus;
        public byte Training;
        public int Attendance;
        public int MinimumAttendance;
        public int MaximumAttendance;
        public byte StartingFinancialState;
        public string Finances;
        public short Division;
        public short OtherDivision;
        public short LastDivision;
        public short Stadium;
        public short Reputation;
        public byte SquadCount;
        public byte LastPosition;
        public List<short> SquadList = new List<short>();
        public short FirstTeamID;
        public byte TeamType;
        public byte IsReserve;
        public string Manager;
        public short ManagerID;

        public Club() { }

        /// <summary>
        /// Read a statically-sized data file containing the stored structs for each Club
        /// </summary>
        public Club(BinaryReader reader)
        {
            // Each read advances the stream, so this order is the file layout and has to match
            // Write step for step.
            ID = reader.ReadInt16();
            Name = reader.ReadString(TextLength.Standard);
            NameGender = reader.ReadByte();
            ShortName = reader.ReadString(TextLength.Short);
            ShortNameGender = reader.ReadByte();
            Nation = reader.ReadInt16();

            ushort foreground1_ARGB1555 = reader.ReadUInt16();
            ushort background1_ARGB1555 = reader.ReadUInt16();
            ushort foreground2_ARGB1555 = reader.ReadUInt16();
            ushort background2_ARGB1555 = reader.ReadUInt16();

            //put these in an array for easier reading/writing
            Colors[0] = foreground1_ARGB1555;
            Colors[1] = background1_ARGB1555;
            Colors[2] = foreground2_ARGB1555;
            Colors[3] = background2_ARGB1555;
            //deal with issues where team colours are the same...
            ushort defaultColour = 0; // black
            ushort invalidColour = 255; // dark red

            // A pair with equal foreground and background would hide text, so the foreground
            // becomes 0, or 255 if both were already 0; for example fg1 = bg1 = 5 gives fg1 = 0,
            // while fg1 = bg1 = 0 gives fg1 = 255.
            if (foreground1_ARGB1555 == background1_ARGB1555)
            {
                if (foreground1_ARGB1555 != defaultColour)
                    foreground1_ARGB1555 = defaultColour;
                else
                    foreground1_ARGB1555 = invalidColour;
            }

            if (foreground2_ARGB1555 == background2_ARGB1555)
            {
                if (foreground2_ARGB1555 != defaultColour)
                    foreground2_ARGB1555 = defaultColour;
                else
                    foreground2_ARGB1555 = invalidColour;
            }

            //non-unique combinations of colour across both pairs
            //e.g. white kit home suits teams with same colour away
            //but not yellow kit home suits teams with white away
            if (foreground1_ARGB1555 == foreground2_ARGB1555 && background1_ARGB1555 == background2_ARGB1555)
            {
                // Runs on the already repaired values and makes the second pair the first pair
                // reversed, so fg1 = 0, bg1 = 9 on both pairs gives fg2 = 9, bg2 = 0.
                foreground2_ARGB1555 = background1_ARGB1555;
                background2_ARGB1555 = foreground1_ARGB1555;
            }

            ColorConverter colConverter = new ColorConverter();
            ForegroundColour1 = colConverter.FromARGB1555(foreground1_ARGB1555);
            BackgroundColour1 = colConverter.FromARGB1555(background1_ARGB1555);
            ForegroundColour2 = colConverter.FromARGB1555(foreground2_ARGB1555);
            BackgroundColour2 = colConverter.FromARGB1555(background2_ARGB1555);

            ProfessionalStatus = reader.ReadByte();
            Training = reader.ReadByte();
            // The file stores attendance in tens, so a stored 1234 becomes 12340.
            Attendance = reader.ReadInt16() * 10;
            MinimumAttendance = reader.ReadInt16() * 10;
            MaximumAttendance = reader.ReadInt16() * 10;
            StartingFinancialState = reader.ReadByte();
            Division = reader.ReadInt16();
            OtherDivision = reader.ReadInt16();
            Stadium = reader.ReadInt16();
            LastDivision = reader.ReadInt16();
            LastPosition = reader.ReadByte();
            Reputation = reader.ReadInt16();
            ManagerID = reader.ReadInt16();
            SquadCount = reader.ReadByte();
            // Always reads 36 entries whatever SquadCount says, because the record has fixed room
            // for them.
            for (int i = 0; i < 36; i++)
                SquadList.Add(reader.ReadInt16());
            FirstTeamID = reader.ReadInt16();
            TeamType = reader.ReadByte();
        }

        /// <summary>
        /// Write a Club data struct to a data file
        /// </summary>
        public void Write(BinaryWriter writer)
        {
            // Same field order as the constructor, since the reader depends on this exact layout.
            writer.Write(ID);
            byte[] txt = Encoding.Default.GetBytes(Name);
            writer.Write(txt, 0, Math.Min(txt.Length, TextLength.Standard));
            // Zero bytes pad the name to TextLength.Standard, e.g. a 10-byte name gets 41 zeros;
            // a longer name is cut to that width.
            if (txt.Length < TextLength.Standard)
            {
                for (int i = 0; i < TextLength.Standard - txt.Length; i++)
                    writer.Write((Byte)0);
            }
            writer.Write(NameGender);
            txt = Encoding.Default.GetBytes(ShortName);
            // The short name gets the same cut and zero padding, but to TextLength.Short, so a
            // 20-byte short name gets 6 zeros.
            writer.Write(txt, 0, Math.Min(txt.Length, TextLength.Short));
            if (txt.Length < TextLength.Short)
            {
                for (int i = 0; i < TextLength.Short - txt.Length; i++)
                    writer.Write((Byte)0);
            }
            writer.Write(ShortNameGender);
            writer.Write(Nation);

            ColorConverter colorConverter = new ColorConverter();
            // Color.FromArgb(0, ...) passes each colour with its alpha forced to zero, whatever
            // alpha it held in memory.
            writer.Write(colorConverter.ToARGB1555(Color.FromArgb(0, ForegroundColour1)));
            writer.Write(colorConverter.ToARGB1555(Color.FromArgb(0, BackgroundColour1)));
            writer.Write(colorConverter.ToARGB1555(Color.FromArgb(0, ForegroundColour2)));
            writer.Write(colorConverter.ToARGB1555(Color.FromArgb(0, BackgroundColour2)));

            writer.Write(ProfessionalStatus);
            writer.Write(Training);
            // Integer division drops the last digit, so 12345 is written as 1234 and reads back as
            // 12340.
            writer.Write((short)(Attendance/10));
            writer.Write((short)(MinimumAttendance/10));
            writer.Write((short)(MaximumAttendance/10));
            writer.Write(StartingFinancialState);
            writer.Write(Division);
            writer.Write(OtherDivision);
            writer.Write(Stadium);
            writer.Write(LastDivision);
            writer.Write(LastPosition);
            writer.Write(Reputation);
            writer.Write(ManagerID);
            writer.Write(SquadCount);
            // Writes every entry in SquadList, so the record keeps its width only while the list
            // holds the 36 entries the constructor read; SquadCount is written separately and not
            // checked against it.
            foreach (short item in SquadList)
                writer.Write(item);
            writer.Write(FirstTeamID);
            writer.Write(TeamType);
        }
    }
}
