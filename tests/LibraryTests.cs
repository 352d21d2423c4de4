/*
 * Checks three library helpers: the packet writer's framing read back with BinaryReader,
 * CopyToStream's chunked copy limited by a count or the source's end, and the webcam streamer
 * whose devices come from the WEBCAMS setting.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

public class LibraryTests : World
{
	[Fact]
	public void FramedMessageReadsBack()
	{
		PacketWriter w = new PacketWriter();
		MemoryStream stream = new MemoryStream();
		w.BeginMessage((RemoteMessage)7);
		w.Write(1000);
		w.Write("hé");
		w.EndMessage(stream);

		byte[] bytes = stream.ToArray();
		// The header is the type byte 7 and a four-byte little-endian length of 11, which is the
		// whole body after it: 4 bytes of int and 7 for the string.
		Assert.Equal(new byte[] { 7, 11, 0, 0, 0 }, bytes.Take(5).ToArray());
		BinaryReader r = new BinaryReader(new MemoryStream(bytes, 5, bytes.Length - 5));
		Assert.Equal(1000, r.ReadInt32());
		Assert.Equal("hé", r.ReadCustomString());
		Assert.Equal(bytes.Length, r.BaseStream.Position + 5);
	}

	[Fact]
	public void CopyMovesTheAskedBytesInBufferChunksAndEndsWithTheSource()
	{
		byte[] data = Enumerable.Range(0, 10).Select(i => (byte)i).ToArray();
		MemoryStream dst = new MemoryStream();
		// With a 4-byte buffer and a count of 7, the copy takes 4 then 3 bytes; a count of 50
		// stops at the source's tenth and last byte.
		Utils.CopyToStream(new MemoryStream(data), dst, new byte[4], 7);
		Assert.Equal(data.Take(7).ToArray(), dst.ToArray());
		dst = new MemoryStream();
		Utils.CopyToStream(new MemoryStream(data), dst, new byte[4], 50);
		Assert.Equal(data, dst.ToArray());
	}

	[Fact]
	public void WebcamsNamedInTheSettingStreamAndOthersAreRefused()
	{
		// The environment is shared by the whole process, so the old value is put back in finally
		// even when an assertion fails.
		string old = Environment.GetEnvironmentVariable("WEBCAMS");
		Environment.SetEnvironmentVariable("WEBCAMS", "Front, Back");
		try
		{
			WebCamStreamer s = new WebCamStreamer();
			Assert.Equal(new[] { "Front", "Back" }, s.Devices.Select(d => d.name).ToArray());
			Assert.True(s.StartStream("Back", 640, 480, 30));
			s.StopStream("Back");
			Assert.False(s.StartStream("Side", 640, 480, 30));
		}
		finally { Environment.SetEnvironmentVariable("WEBCAMS", old); }
	}
}
