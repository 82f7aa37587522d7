/*
 * Writes each output line as base64 of its UTF-8 bytes, one line per call.
 */
using System;
using System.Text;

namespace dataworker
{
	class ConsoleBase64
	{
		internal static void WriteLine(string value)
		{
			Console.WriteLine(Convert.ToBase64String(Encoding.UTF8.GetBytes(value)));
		}
	}
}
