using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Microsoft.Win32;

namespace gartenix.Core
{
	/// <summary>
	/// Facts about the machine and its processes, on Windows and on Unix.
	/// </summary>
	public static class CSystemTools
	{
		private static bool IsUnix
		{
			get { return Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX; }
		}

		[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern void _fpreset();

		[StructLayout(LayoutKind.Sequential)]
		private class MemoryStatusEx
		{
			public uint Length = (uint)Marshal.SizeOf(typeof(MemoryStatusEx));
			public uint MemoryLoad;
			public ulong TotalPhys;
			public ulong AvailPhys;
			public ulong TotalPageFile;
			public ulong AvailPageFile;
			public ulong TotalVirtual;
			public ulong AvailVirtual;
			public ulong AvailExtendedVirtual;
		}

		[DllImport("kernel32.dll")]
		private static extern bool GlobalMemoryStatusEx([In, Out] MemoryStatusEx pBuffer);

		/// <summary>
		/// Puts the floating point unit back in its default state after native code (a graphics
		/// driver) has changed its control word. Only x87 code on Windows is touched by this.
		/// </summary>
		public static void RestoreFPU()
		{
			if (!IsUnix)
				_fpreset();
		}

		public static void KillAllProcesses(string pName)
		{
			KillAllProcesses(pName, -1);
		}

		/// <summary>
		/// Kills every process of that name but the one with the given id.
		/// </summary>
		public static void KillAllProcesses(string pName, int pExceptID)
		{
			foreach (Process xprocess in Process.GetProcessesByName(pName))
			{
				if (xprocess.Id != pExceptID)
					xprocess.Kill();
			}
		}

		/// <summary>
		/// Clock of the given processor in MHz, 0 when unknown.
		/// </summary>
		public static int GetCpuClock(int pCpu)
		{
			try
			{
				if (!IsUnix)
					return CConvert.GetInt(Registry.GetValue(@"HKEY_LOCAL_MACHINE\HARDWARE\DESCRIPTION\System\CentralProcessor\" + pCpu, "~MHz", 0));

				var lClocks = Regex.Matches(File.ReadAllText("/proc/cpuinfo"), @"cpu MHz\s*:\s*([0-9.]+)");
				return pCpu < lClocks.Count ? (int)CConvert.GetDouble(lClocks[pCpu].Groups[1].Value) : 0;
			}
			catch
			{
				return 0;
			}
		}

		/// <summary>
		/// Installed memory in bytes.
		/// </summary>
		public static ulong TotalPhysicalMemory
		{
			get
			{
				if (IsUnix)
					return (ulong)CConvert.GetLong(Regex.Match(File.ReadAllText("/proc/meminfo"), @"MemTotal:\s*(\d+)").Groups[1].Value) * 1024;

				var lStatus = new MemoryStatusEx();
				GlobalMemoryStatusEx(lStatus);
				return lStatus.TotalPhys;
			}
		}
	}
}
