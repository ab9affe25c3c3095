namespace FMHTool
{
	/// <summary>
	/// A player record, held by Person.PlayingData. Nothing reads or writes one yet.
	/// </summary>
	public class Player
	{
	}
}
