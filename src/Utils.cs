/*
 * Binary stream helpers: an extension that reads a length-prefixed UTF-8 string, and a bounded
 * copy between streams in buffer-sized chunks.
 */
using UnityEngine;
using System;
using System.IO;
using System.Text;

public static class Utils {


	/**
	 * Read the custom string: UInt32 (the length) + the actual characters of the string.
	 * This method is a little different to the usual ReadString method for BinaryReader.
	 */
	public static string ReadCustomString(this BinaryReader reader){
		// The prefix is four bytes, unlike the 7-bit encoded length that BinaryReader.ReadString
		// uses.
		int numChars = (int)reader.ReadUInt32 ();
		byte[] bytes = reader.ReadBytes (numChars);
		
		return Encoding.UTF8.GetString (bytes);
	}
	
	
	/**
	 * Copy all bytes to the buffer and write the bytes to dst.
	 */
	public static void CopyToStream(Stream src, Stream dst, byte[] buffer, int numBytes){
		while (numBytes > 0) {
			
			// Read bytes from the source stream
			int bytes = Math.Min(buffer.Length, numBytes);
			int n = src.Read(buffer, 0, bytes);
			// A zero-byte read means the source has run out, so the copy ends short instead of
			// looping; normally 10000 bytes with a 4096 buffer move in chunks of 4096, 4096 and
			// 1808.
			if (n <= 0) {
				break;
			}
			
			// Write the read bytes to the destination
			dst.Write(buffer, 0, n);
			
			numBytes -= n;
		}
	}
}
