/*
 * Runs the updater's Svn wrapper against a real repository in a fresh temporary folder, built with
 * the svn and svnadmin command-line tools. The constructor commits two revisions of a.txt and then
 * moves the working copy back to revision 1, so every test starts one revision behind head.
 * Dispose deletes the whole folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using MidaLia.Common;
using Xunit;

namespace MidaLia.Updater.Tests {
	/// <summary>
	/// Each test makes a local repository (file:// URL) with two revisions and a working copy that
	/// stands at the first.
	/// </summary>
	public class SvnTests : IDisposable {
		readonly string mRoot = Path.Combine(Path.GetTempPath(), "svntest-" + Guid.NewGuid().ToString("N"));
		readonly string mWc;

		public SvnTests() {
			mWc = Path.Combine(mRoot, "wc");
			Run("svnadmin", "create repo");
			Run("svn", "checkout -q file://" + mRoot + "/repo wc");
			File.WriteAllText(Path.Combine(mWc, "a.txt"), "one\n");
			Run("svn", "add -q wc/a.txt");
			Run("svn", "commit -q -m r1 wc");
			File.WriteAllText(Path.Combine(mWc, "a.txt"), "two\n");
			Run("svn", "commit -q -m r2 wc");
			// Without this step the working copy would already stand at head and NeedForUpdate
			// would find nothing to do.
			Run("svn", "update -q -r 1 wc");
		}
		public void Dispose() {
			Directory.Delete(mRoot, true);
		}
		void Run(string pFile, string pArgs) {
			ProcessStartInfo info = new ProcessStartInfo(pFile, pArgs) { WorkingDirectory = mRoot, UseShellExecute = false };
			// Created before the process starts, because the constructor's first call needs mRoot
			// to exist as its working directory.
			Directory.CreateDirectory(mRoot);
			using (Process p = Process.Start(info)) {
				p.WaitForExit();
				Assert.Equal(0, p.ExitCode);
			}
		}

		[Fact]
		public void UpdateBringsWorkingCopyToHead() {
			Svn svn = new Svn(mWc, "svnreader", "secret");
			Assert.Equal(1, svn.LocalRevision);
			Assert.Equal(2, svn.RemoteRevision);
			Assert.True(svn.NeedForUpdate());

			svn.CleanUp();
			svn.Update();
			Assert.Equal(4, svn.Progress);
			Assert.Equal("two\n", File.ReadAllText(Path.Combine(mWc, "a.txt")));
			Assert.False(new Svn(mWc, "svnreader", "secret").NeedForUpdate());
		}

		[Fact]
		public void UpdateResolvesConflictWithRepositoryVersion() {
			File.WriteAllText(Path.Combine(mWc, "a.txt"), "mine\n");
			new Svn(mWc, "svnreader", "secret").Update();
			Assert.Equal("two\n", File.ReadAllText(Path.Combine(mWc, "a.txt")));
			// A text conflict would leave svn's extra files such as a.txt.mine beside a.txt. A
			// single file therefore means the conflict was settled with the repository's text;
			// .svn is a folder and is not counted.
			Assert.Single(Directory.GetFiles(mWc));
		}

		[Fact]
		public void SvnErrorsReachTheCaller() {
			// mRoot holds the repository and the working copy but is not a working copy itself, so
			// reading its revision has to throw.
			Assert.ThrowsAny<Exception>(() => new Svn(mRoot, "svnreader", "secret").LocalRevision);
			Svn svn = new Svn(mWc, "svnreader", "secret");
			Directory.Move(Path.Combine(mRoot, "repo"), Path.Combine(mRoot, "gone"));
			Exception e = Assert.ThrowsAny<Exception>(() => svn.Update());
			Assert.Contains("Unable to open repository", e.Message);
		}
	}
}
