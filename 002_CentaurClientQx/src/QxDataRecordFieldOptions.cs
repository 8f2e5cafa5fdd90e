/*
 * Flags lets options combine bitwise; None (0) means none set.
 */
using System;

namespace Centaur.Client.Qx
{
	[Flags]
	public enum QxDataRecordFieldOptions
	{
		None = 0,
		Key = 1
	}
}
