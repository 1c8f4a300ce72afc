using System.IO;

/// <summary>
/// The id byte that starts each message frame that PacketWriter writes.
/// </summary>
public enum RemoteMessage : byte
{
	Invalid = 0,
}

public static class StreamExtensions
{
	/// <summary>
	/// Copies count bytes from the stream's position into the destination, through the buffer.
	/// </summary>
	public static void CopyToStream(this Stream source, Stream destination, byte[] buffer, int count)
	{
		while (count > 0)
		{
			int read = source.Read(buffer, 0, System.Math.Min(buffer.Length, count));
			if (read <= 0)
			{
				throw new EndOfStreamException();
			}
			destination.Write(buffer, 0, read);
			count -= read;
		}
	}
}
