/*
 * Starts the Windows Forms app by creating Form1, filling its input file, output file and
 * extension from up to three command-line arguments, then running it.
 */
using System;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.LookAndFeel;

namespace SeePdfConverter
{
	internal static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			// Modern
			Application.EnableVisualStyles();
			// This must run before any window is created, so it stays ahead of new Form1().
			Application.SetCompatibleTextRenderingDefault(false);

			//Create Form
			Form1 form = new Form1();

			// process the arguments
			if(args.Length >= 1) form.InputFile  = args[0];
			if(args.Length >= 2) form.OutputFile = args[1];
			// The third argument "PNG" becomes ".png".
			if(args.Length >= 3) form.Extension  = "." + args[2].ToLower();

			Application.Run(form);
		}
	}
}
