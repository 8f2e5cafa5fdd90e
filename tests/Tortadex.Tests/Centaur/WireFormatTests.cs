/*
 * Checks that data written with the transport writer and compressed by BlockFilterZip comes back
 * unchanged after it is decompressed and read. Pack runs a write callback on a memory stream,
 * flushes the writer, then zip-encodes the bytes; Unpack decodes them into a fresh stream for a
 * TransportReader. Each test writes through Pack, reads from Unpack, then compares value by value.
 */
using System;
using System.Data;
using System.IO;
using Centaur.BlockFilters;
using Centaur.Data;
using Centaur.TransportProtocol;
using Xunit;
using Zenrilin.Data.Transport;

namespace Tortadex.Tests.Centaur
{
	/// <summary>
	/// The payload of a compressed CentaurRequest: written with 021's transport writer, packed by
	/// BlockFilterZip, unpacked and read back as the other side does.
	/// </summary>
	public class WireFormatTests
	{
		private static byte[] Pack(Action<TransportWriter> write)
		{
			var ms = new MemoryStream();
			var writer = new TransportWriter(ms);
			write(writer);
			// Flushed first, so anything the writer still holds reaches the stream before its
			// bytes are taken.
			writer.Flush();
			return new BlockFilterZip().BlockEncode(ms.ToArray());
		}

		private static TransportReader Unpack(byte[] packed)
		{
			return new TransportReader(new MemoryStream(new BlockFilterZip().BlockDecode(packed)));
		}

		[Fact]
		public void ParamsBlockSurvivesCompressedRoundTrip()
		{
			var block = new BlockParamsObjects();
			block.Lines.Add("ew_system:EwSysItemSelect");
			block.Params.Add("name", DataType.String, "Žluťoučký kůň");
			block.Params.Add("count", DataType.Int, 42);
			block.Params.Add("price", DataType.Decimal, 12.3456m);
			block.Params.Add("when", DataType.DateTime, new DateTime(2026, 12, 14, 10, 20, 30, 400));
			block.Params.Add("id", DataType.Guid, new Guid("6f1c2a4e-1111-4222-8333-944455556666"));
			block.Params.Add("flag", DataType.Bool, true);
			// A typed null entry: the round trip must keep it as an entry, which is why the count
			// below is 7, and mark it null.
			block.Params.Add("nothing", DataType.String, null);

			var packed = Pack(w => block.Serialize(w));
			var read = new BlockParamsObjects();
			read.Deserialize(Unpack(packed));

			Assert.Equal("ew_system:EwSysItemSelect", Assert.Single(read.Lines));
			Assert.Equal(7, read.Params.Count);
			Assert.Equal("Žluťoučký kůň", read.Params["name"]);
			Assert.Equal(42, read.Params["count"]);
			Assert.Equal(12.3456m, read.Params["price"]);
			Assert.Equal(new DateTime(2026, 12, 14, 10, 20, 30, 400), read.Params["when"]);
			Assert.Equal(new Guid("6f1c2a4e-1111-4222-8333-944455556666"), read.Params["id"]);
			Assert.Equal(true, read.Params["flag"]);
			// A null comes back as a null entry, checked with IsNull rather than compared as a
			// value.
			Assert.True(read.Params.IsNull("nothing"));
		}

		[Fact]
		public void TableSurvivesCompressedRoundTripWithNulls()
		{
			var table = new DataTable("items");
			table.Columns.Add("id", typeof(int));
			table.Columns.Add("title", typeof(string));
			table.Columns.Add("created", typeof(DateTime));
			table.Rows.Add(1, "first", new DateTime(2026, 1, 2));
			// The second row holds DBNull in both a string and a DateTime column, so nulls of two
			// column types are carried.
			table.Rows.Add(2, DBNull.Value, DBNull.Value);

			var packed = Pack(w => DataTransportUtils.WriteDataTable(w, table));
			var read = new DataTable();
			DataTransportUtils.ReadDataTable(Unpack(packed), read);

			Assert.Equal(new[] { "id", "title", "created" }, new[] { read.Columns[0].ColumnName, read.Columns[1].ColumnName, read.Columns[2].ColumnName });
			Assert.Equal(2, read.Rows.Count);
			Assert.Equal(1, read.Rows[0]["id"]);
			Assert.Equal("first", read.Rows[0]["title"]);
			Assert.Equal(new DateTime(2026, 1, 2), read.Rows[0]["created"]);
			Assert.Equal(DBNull.Value, read.Rows[1]["title"]);
			// Rows read back must be Unchanged, not Added, so they carry no pending insert.
			Assert.Equal(DataRowState.Unchanged, read.Rows[1].RowState);
		}
	}
}
