/*
 * Holds one non-playing staff record and converts it to and from a fixed binary layout. The
 * BinaryReader constructor fills the fields from the stream, and Write emits the same fields in
 * exactly the same order, so reading a record and writing it back gives the same bytes. The layout
 * is six 16-bit values followed by eighteen single bytes, thirty bytes in all, in BinaryReader's
 * little-endian order.
 */
using System.IO;

namespace FMHTool
{
	public class NonPlayer
	{
		public short ID;
		/// <summary>
		/// Not part of the binary record: neither the reader constructor nor Write touches it, so
		/// after reading it stays zero unless assigned separately.
		/// </summary>
		public byte Classification;
		public short CurrentAbility;
		public short PotentialAbility;
		public short HomeReputation;
		public short CurrentReputation;
		public short WorldReputation;
		public byte Attacking;
		public byte Business;
		public byte Coaching;
		public byte CoachingGoalkeepers;
		public byte Directness;
		public byte Discipline;
		public byte FreeRoles;
		public byte JudgingAbility;
		public byte JudgingPotential;
		public byte ManManagement;
		public byte Marking;
		public byte Motivating;
		public byte Offside;
		public byte Physiotherapy;
		public byte Pressing;
		public byte Tactics;
		public byte Youngsters;
		public byte PreferredFormation;

		/// <summary>
		/// Leaves every field at zero for records built in code rather than read from a stream.
		/// </summary>
		public NonPlayer()
		{

		}

		/// <summary>
		/// Consumes exactly thirty bytes from the reader's current position, so the reader must sit
		/// at the start of a record. A stream that ends early throws EndOfStreamException and
		/// leaves the object part-filled.
		/// </summary>
		public NonPlayer(BinaryReader reader)
		{
			this.ID = reader.ReadInt16();
			this.CurrentAbility = reader.ReadInt16();
			this.PotentialAbility = reader.ReadInt16();
			this.HomeReputation = reader.ReadInt16();
			this.CurrentReputation = reader.ReadInt16();
			this.WorldReputation = reader.ReadInt16();
			this.Attacking = reader.ReadByte();
			this.Business = reader.ReadByte();
			this.Coaching = reader.ReadByte();
			this.CoachingGoalkeepers = reader.ReadByte();
			this.Directness = reader.ReadByte();
			this.Discipline = reader.ReadByte();
			this.FreeRoles = reader.ReadByte();
			this.JudgingAbility = reader.ReadByte();
			this.JudgingPotential = reader.ReadByte();
			this.ManManagement = reader.ReadByte();
			this.Marking = reader.ReadByte();
			this.Motivating = reader.ReadByte();
			this.Offside = reader.ReadByte();
			this.Physiotherapy = reader.ReadByte();
			this.Pressing = reader.ReadByte();
			this.Tactics = reader.ReadByte();
			this.Youngsters = reader.ReadByte();
			this.PreferredFormation = reader.ReadByte();
		}

		/// <summary>
		/// The write order must stay in step with the reader constructor, field for field, or saved
		/// records will be misread.
		/// </summary>
		public void Write(BinaryWriter writer)
		{
			writer.Write(this.ID);
			writer.Write(this.CurrentAbility);
			writer.Write(this.PotentialAbility);
			writer.Write(this.HomeReputation);
			writer.Write(this.CurrentReputation);
			writer.Write(this.WorldReputation);
			writer.Write(this.Attacking);
			writer.Write(this.Business);
			writer.Write(this.Coaching);
			writer.Write(this.CoachingGoalkeepers);
			writer.Write(this.Directness);
			writer.Write(this.Discipline);
			writer.Write(this.FreeRoles);
			writer.Write(this.JudgingAbility);
			writer.Write(this.JudgingPotential);
			writer.Write(this.ManManagement);
			writer.Write(this.Marking);
			writer.Write(this.Motivating);
			writer.Write(this.Offside);
			writer.Write(this.Physiotherapy);
			writer.Write(this.Pressing);
			writer.Write(this.Tactics);
			writer.Write(this.Youngsters);
			writer.Write(this.PreferredFormation);
		}
	}
}
