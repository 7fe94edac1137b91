// Stand-in for MediaInfoLib, MediaArea's .NET wrapper of its MediaInfo library: only the members
// EasyXviD calls, handing on to Debian's libmediainfo (libmediainfo.so.0, its MediaInfoA_* calls).
// The "Legacy" option is set on every instance, so that "Codec", "Interlacement" and "PlayTime"
// answer as the MediaInfo of EasyXviD's time did.
using System;
using System.Runtime.InteropServices;

namespace MediaInfoLib
{
	public enum StreamKind
	{
		General,
		Video,
		Audio,
	}

	public class MediaInfo
	{
		[DllImport("libmediainfo.so.0")]
		private static extern IntPtr MediaInfoA_New();
		[DllImport("libmediainfo.so.0")]
		private static extern void MediaInfoA_Delete(IntPtr Handle);
		[DllImport("libmediainfo.so.0")]
		private static extern IntPtr MediaInfoA_Open(IntPtr Handle, string FileName);
		[DllImport("libmediainfo.so.0")]
		private static extern void MediaInfoA_Close(IntPtr Handle);
		[DllImport("libmediainfo.so.0")]
		private static extern IntPtr MediaInfoA_Inform(IntPtr Handle, IntPtr Reserved);
		[DllImport("libmediainfo.so.0")]
		private static extern IntPtr MediaInfoA_Get(IntPtr Handle, IntPtr StreamKind, IntPtr StreamNumber, string Parameter, IntPtr KindOfInfo, IntPtr KindOfSearch);
		[DllImport("libmediainfo.so.0")]
		private static extern IntPtr MediaInfoA_Option(IntPtr Handle, string Option, string Value);
		[DllImport("libmediainfo.so.0")]
		private static extern IntPtr MediaInfoA_Count_Get(IntPtr Handle, IntPtr StreamKind, IntPtr StreamNumber);

		private IntPtr Handle;

		public MediaInfo()
		{
			Handle = MediaInfoA_New();
			MediaInfoA_Option(Handle, "Legacy", "1");
		}

		~MediaInfo()
		{
			MediaInfoA_Delete(Handle);
		}

		public int Open(string FileName)
		{
			return (int)MediaInfoA_Open(Handle, FileName);
		}

		public void Close()
		{
			MediaInfoA_Close(Handle);
		}

		public string Inform()
		{
			return Marshal.PtrToStringAnsi(MediaInfoA_Inform(Handle, IntPtr.Zero));
		}

		public string Get(StreamKind StreamKind, uint StreamNumber, string Parameter)
		{
			return Marshal.PtrToStringAnsi(MediaInfoA_Get(Handle, (IntPtr)StreamKind, (IntPtr)StreamNumber, Parameter, (IntPtr)1, IntPtr.Zero));
		}

		public string Option(string Option, string Value = "")
		{
			return Marshal.PtrToStringAnsi(MediaInfoA_Option(Handle, Option, Value));
		}

		public int Count_Get(StreamKind StreamKind)
		{
			return (int)MediaInfoA_Count_Get(Handle, (IntPtr)StreamKind, (IntPtr)(-1));
		}
	}
}
