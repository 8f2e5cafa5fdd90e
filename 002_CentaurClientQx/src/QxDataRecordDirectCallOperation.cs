/*
 * Lists the five operations a direct record call can request.
 */
namespace Centaur.Client.Qx
{
	public enum QxDataRecordDirectCallOperation
	{
		InitNew,
		Load,
		Insert,
		Update,
		Delete
	}
}
