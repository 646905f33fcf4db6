namespace config {
	using System;
	using System.Windows.Forms;

	static class Program {
		// Shows the dialog with args[0] as its state, then moves the bar
		// through the other arguments, one every half second.
		[STAThread]
		static void Main(string[] args)
		{
			var dialog = new UpdateDialog();
			dialog.SetLabel(args.Length > 0 ? args[0] : "");
			int next = 1;
			var timer = new Timer { Interval = 500 };
			timer.Tick += (s, e) => {
				if (next < args.Length) {
					dialog.SetProgress(int.Parse(args[next++]));
				}
				else {
					timer.Stop();
				}
			};
			timer.Start();
			Application.Run(dialog);
		}
	}
}
