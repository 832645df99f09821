/*
 * Writes the text to the file, replacing any existing content, and silently swallows every error,
 * including a failed open.
 */
using System.IO;

namespace Garlanix.Shared.Debug
{
	/// <summary>
	/// Summary description for Dump.
	/// </summary>
	internal class Dump
	{
		public static void Save(string file, string text)
		{
			StreamWriter sw = null;
			try
			{
				sw = File.CreateText(file);
				sw.Write(text);
			}
			catch{}
			finally
			{
				try
				{
					sw.Close();
				}
				catch{}
			}
		}
	}
}
