/*
 * Reads standard input on a background thread into a buffer that holds one line; Add blocks while
 * a line waits, and Next takes a line without waiting, returning null when none is buffered.
 * TableCopy polls Next for a cancel line.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace cymetix.IO
{
	class ConsoleReader
	{
		private readonly Thread readThread;
		private readonly BlockingCollection<string> buffer = new BlockingCollection<string>(1);// ここ数値を小さくしてスレッドの速度を一定に保つ。小さくしすぎると、デッドロックしちゃいます。
		public ConsoleReader()
		{
			readThread = new Thread(() => {
				while (true)
				{
					var line = Console.ReadLine();
					// A null from ReadLine means input has ended, and the thread ends with it.
					if (line != null)
					{
						buffer.Add(line);
					}
					else
					{
						break;
					}
				}
			});
		}
		public void Start()
		{
			readThread.Start();
		}
		public int Count {
			get {
				return buffer.Count;
			}
		}
		/// <summary>
		/// Takes one buffered line without blocking, or returns null, so the copy loop never waits
		/// on input.
		/// </summary>
		public string Next {
			get {
				string line;
				if (!buffer.TryTake(out line, 0))
				{
					return null;	// nullはスレッドの速度上の都合で。nullでないと文字列の比較は出来ないというC#の弱点も考慮。
				}
				return line;
			}
		}
	}
}
