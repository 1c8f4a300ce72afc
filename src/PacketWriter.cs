/*
 * Collects one message's payload in memory through a BinaryWriter, then writes it to a target
 * stream as a frame. The frame is a type byte, then a four-byte little-endian length, then the
 * payload. Callers use BeginMessage, then any number of Write calls, then EndMessage. After
 * EndMessage the message type goes back to Invalid until the next BeginMessage.
 */
using System.IO;
using System.Text;
using UnityEngine;

/// <summary>
/// Simplifies the process of encoding multiple messages into a packet.
/// </summary>
public class PacketWriter
{
	private BinaryWriter writer;
	private MemoryStream packet;
	
	/// <summary>
	/// A 128 KB (131072-byte) scratch buffer, reused for each copy into the target stream.
	/// </summary>
	private byte[] buffer = new byte[128 * 1024];

	private RemoteMessage message;

	public PacketWriter()
	{	
		packet = new MemoryStream();
		writer = new BinaryWriter(packet);
		
		message = RemoteMessage.Invalid;
	}
	
	public void BeginMessage(RemoteMessage message)
	{
		this.message = message;
		
		// Truncating the stream drops the previous message's payload before new writes begin.
		packet.Position = 0;
		packet.SetLength(0);
	}
	
	public void EndMessage(Stream stream)
	{
		stream.WriteByte((byte)message);
		
		// The length counts payload bytes only, not the type byte or these four bytes.
		uint length = (uint)packet.Length;
		
		// Lowest byte first, so a length of 300 (0x12C) is written as 2C 01 00 00.
		stream.WriteByte((byte)((length >> 0) & 0xff));
		stream.WriteByte((byte)((length >> 8) & 0xff));
		stream.WriteByte((byte)((length >> 16) & 0xff));
		stream.WriteByte((byte)((length >> 24) & 0xff));
		
		// Rewinding makes the copy start at the payload's first byte.
		packet.Position = 0;
		packet.CopyToStream(stream, buffer, (int)packet.Length);
           
       this.message = RemoteMessage.Invalid;
	}
	
	public void Write(bool value)
	{
		writer.Write(value);
	}
	
	public void Write(int value)
	{
		writer.Write(value);
	}
	
	public void Write(uint value)
	{
		writer.Write(value);
	}
	
	public void Write(long value)
	{
		writer.Write(value);
	}
	
	public void Write(ulong value)
	{
		writer.Write(value);
	}
	
	public void Write(float value)
	{
		writer.Write(value);
	}
	
	public void Write(double value)
	{
		writer.Write(value);
	}
	
	public void Write(byte[] value)
	{
		// The raw bytes are written with no length prefix, so the reader must already know the
		// count.
		writer.Write(value);
	}
	
	public void Write(string value)
	{
        // Strings carry a four-byte UTF-8 byte count: "hé" becomes 03 00 00 00 followed by 68 C3
        // A9.
        writer.Write((uint)Encoding.UTF8.GetByteCount(value));
        writer.Write(Encoding.UTF8.GetBytes(value));
	}
}
