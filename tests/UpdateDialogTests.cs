/*
 * Tests UpdateDialog through its public SetLabel and SetProgress and by finding its child controls
 * by name. The tests check the title and topmost flag, the label text and bar value after each
 * call, the rejection of out-of-range progress, and disposal on Close.
 */
namespace config {
	using System;
	using System.Windows.Forms;
	using Xunit;

	public class UpdateDialogTests {
		/// <summary>
		/// Casting a missing control yields null, so the NotNull asserts catch a renamed control,
		/// while a control of another type throws InvalidCastException.
		/// </summary>
		static Label Label(Form f) { return (Label)f.Controls["lb_state"]; }
		static ProgressBar Bar(Form f) { return (ProgressBar)f.Controls["pb_download"]; }

		[Fact]
		public void OpensTopMostUpdateWindowWithLabelAndBar()
		{
			using (var dialog = new UpdateDialog()) {
				dialog.Show();
				Assert.True(dialog.Visible && dialog.TopMost);
				Assert.Equal("update", dialog.Text);
				Assert.NotNull(Label(dialog));
				Assert.NotNull(Bar(dialog));
			}
		}

		[Fact]
		public void ShownDialogDisplaysLatestStateAndProgress()
		{
			using (var dialog = new UpdateDialog()) {
				dialog.Show();
				dialog.SetLabel("Checking");
				Assert.Equal("Checking", Label(dialog).Text);
				dialog.SetLabel("Downloading 2.1.0");
				Assert.Equal("Downloading 2.1.0", Label(dialog).Text);
				foreach (int v in new[] { 0, 45, 100 }) {
					dialog.SetProgress(v);
					Assert.Equal(v, Bar(dialog).Value);
				}
			}
		}

		[Theory]
		[InlineData(-1)]
		[InlineData(101)]
		public void ProgressOutOfRangeThrowsAndKeepsValue(int v)
		{
			using (var dialog = new UpdateDialog()) {
				dialog.SetProgress(30);
				// Both values sit one step outside the 0 to 100 span the shown-dialog test
				// reaches, and the bar must keep 30 afterward.
				Assert.Throws<ArgumentOutOfRangeException>(() => dialog.SetProgress(v));
				Assert.Equal(30, Bar(dialog).Value);
			}
		}

		[Fact]
		public void CloseDisposesFormLabelAndBar()
		{
			var dialog = new UpdateDialog();
			dialog.Show();
			Label label = Label(dialog);
			ProgressBar bar = Bar(dialog);
			// A form opened with Show is disposed by Close, and disposing it also disposes its
			// child controls, so both references are checked as well.
			dialog.Close();
			Assert.True(dialog.IsDisposed && label.IsDisposed && bar.IsDisposed);
		}
	}
}
