/*
 * Extracts the audio of a script opened through the Windows AVIFile library and writes it as a WAV
 * stream on standard output. Main takes the script path from --script and opens the file. It walks
 * the streams by index until one has the audio type, reads that stream's wave format and length,
 * and then writes a RIFF header followed by the raw sample data in fixed blocks. Status and error
 * text go to standard error, so standard output carries only WAV bytes. The init, file and stream
 * handles are nested in try/finally blocks and released in reverse order. Main returns 0 on
 * success and 1 after any exception.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace AudioHost
{

  class AudioHost
  {
    const uint OF_SHARE_DENY_WRITE = 0x20;
    const uint streamtypeAUDIO = 0x73647561;

    static void ShowUsage()
    {
      return;
    }

    [STAThread]
    static int Main( string[] args )
    {
      try
      {
        // Sending Console.Out to standard error keeps every progress and error message out of the
        // WAV bytes, which are written through the raw stream from OpenStandardOutput and are not
        // affected by SetOut.
        Console.SetOut(Console.Error);

        string scriptPath = String.Empty;
        for (int iArg=0; iArg<args.Length; iArg++)
        {
          if ("--script"==args[iArg])
          {
            // The pre-increment consumes the value that follows --script. A trailing --script with
            // no value throws IndexOutOfRangeException, which the outer catch turns into exit code
            // 1. If the flag is repeated, the last path wins.
            scriptPath = args[++iArg];
          }
        }

        // Check Command Line
        if (0==scriptPath.Length)
        {
          ShowUsage();
          throw new ApplicationException("AudioHost will now Quit.");
        }

        // Initialise AVIFile
        try
        {
          AVIFileInit();

          // Open AVS Script
          IntPtr pFile;
          // OF_SHARE_DENY_WRITE opens the script while keeping others from writing to it, and the
          // zero handler argument lets AVIFile choose the handler. Any nonzero result means
          // failure.
          if (0!=AVIFileOpen(out pFile,
                             scriptPath,
                             OF_SHARE_DENY_WRITE,
                             0))
            throw new ApplicationException("Unable To Open Given AVS Script.");

          try
          {
            // Get Audio Stream
            Console.WriteLine("Searching for Audio Stream...");
            int index = 0;
            uint audioSamples = 0;
            AVISTREAMINFO streamInfo = new AVISTREAMINFO();
            WAVEFORMATEX audioFormat = new WAVEFORMATEX();
            IntPtr pAvi;
            // Streams are tried at index 0, 1, 2 and so on. A failure at index 0 means no stream
            // could be read at all, while a later failure means the list ran out without an audio
            // stream. This loop sits outside the try whose finally releases pAvi, so every exit
            // from it must release the current stream itself.
            while (true)
            {
              if (0!=AVIFileGetStream(pFile,
                                      out pAvi,
                                      0,
                                      index))
              {
                if (0==index)
                  throw new ApplicationException("AVIFileGetStream Error.");
                else
                  throw new ApplicationException("Audio Stream Not Found.");
              }

              if (0!=AVIStreamInfo(pAvi,
                                   out streamInfo,
                                   Marshal.SizeOf(streamInfo)))
              {
                AVIStreamRelease(pAvi);
                throw new ApplicationException("AVIStreamInfo Error.");
              }

              // Only a stream whose type code equals streamtypeAUDIO ends the search. Its handle
              // stays open for reading and is released in the finally further down.
              if (streamInfo.fccType==streamtypeAUDIO)
              {
                Console.WriteLine("Audio Stream Found.");
                int sizeOfWAVEFORMAT=Marshal.SizeOf(audioFormat);
                audioFormat.cbSize = 0;
                if (0!=AVIStreamReadFormat(pAvi,
                                           0,
                                           out audioFormat,
                                           out sizeOfWAVEFORMAT))
                {
                  AVIStreamRelease(pAvi);
                  throw new ApplicationException("AVIStreamReadFormat Error");
                }
                // The length is in samples and is used only to size the header. The read loop is
                // bounded by streamInfo.dwLength instead.
                audioSamples = AVIStreamLength(pAvi);
                Console.WriteLine("Channels={0}, BitsPerSample={1}, SampleRate={2}Hz",
                                  audioFormat.nChannels,
                                  audioFormat.wBitsPerSample,
                                  audioFormat.nSamplesPerSec);
                break;
              }

              AVIStreamRelease(pAvi);
              index++;
            }

            // Create Audio Conversion
            try
            {
              int currentSample = 0;
              int rBytes = 0;
              int rSamples = 0;
              int blockSamples = 4096;
              // This is the byte size of one block of 4096 sample frames. For example, 2 channels
              // at 16 bits give 4096*2*16/8 = 16384 bytes, and the buffer below is exactly that
              // size.
              int blockSize = blockSamples * audioFormat.nChannels * audioFormat.wBitsPerSample / 8;
              byte[] audioSamples8 = new byte[blockSize];
              // Write WAV Header
              using (Stream fsw = Console.OpenStandardOutput())
              {
                Console.WriteLine("Writing Header...");
                // RIFF
                fsw.Write(System.Text.Encoding.ASCII.GetBytes("RIFF"), 0, 4);
                // The RIFF size is the data size plus 36 bytes: 4 for "WAVE", 8 for the fmt chunk
                // header, 16 for the fmt body and 8 for the data chunk header. It is computed as a
                // long and clamped to uint.MaxValue. For example, 48000 samples with nBlockAlign 4
                // give 192000 + 36 = 192036.
                fsw.Write(BitConverter.GetBytes(
                          unchecked((uint)Math.Min((long)audioSamples * audioFormat.nBlockAlign + 36, uint.MaxValue))), 0, 4);
                // WAVEfmt chunk
                fsw.Write(System.Text.Encoding.ASCII.GetBytes("WAVEfmt "), 0, 8);
                // The fmt body is always the 16 bytes of fixed fields written below. cbSize and
                // any extra format bytes are not emitted, which keeps this length correct.
                fsw.Write(BitConverter.GetBytes(16u), 0, 4);
                fsw.Write(BitConverter.GetBytes(audioFormat.wFormatTag), 0, 2);
                fsw.Write(BitConverter.GetBytes(audioFormat.nChannels), 0, 2);
                fsw.Write(BitConverter.GetBytes(audioFormat.nSamplesPerSec), 0, 4);
                fsw.Write(BitConverter.GetBytes(audioFormat.nAvgBytesPerSec), 0, 4);
                fsw.Write(BitConverter.GetBytes(audioFormat.nBlockAlign), 0, 2);
                fsw.Write(BitConverter.GetBytes(audioFormat.wBitsPerSample), 0, 2);
                // data chunk
                fsw.Write(System.Text.Encoding.ASCII.GetBytes("data"), 0, 4);
                // The data chunk length is clamped to uint.MaxValue in the same way as the RIFF
                // size.
                long waveDataSize = (long)audioSamples * audioFormat.nBlockAlign;
                fsw.Write(BitConverter.GetBytes(
                          unchecked((uint)Math.Min(waveDataSize, uint.MaxValue))), 0, 4);

                // Write WAVE DATA Chunk
                Console.WriteLine("Writing Data...");
                Console.Write("{0}%", 0.0);
                // currentSample advances by the sample count each read actually returns, so a
                // short read simply resumes where it stopped.
                while (currentSample<streamInfo.dwLength)
                {
                  if (0!=AVIStreamRead(pAvi,
                                       currentSample,
                                       blockSamples,
                                       audioSamples8,
                                       blockSize,
                                       out rBytes,
                                       out rSamples))
                    throw new ApplicationException("AVIStreamRead Error.");
                  // A read that reports no bytes aborts as a truncated source.
                  if (0>=rBytes)
                    throw new ApplicationException("Unexpected End Of Source File.");
                  // The percentage is computed before this block is written, so it shows progress
                  // up to the previous block. The carriage return overwrites the same console
                  // line.
                  Console.Write("\r{0}%\t", 100.0*currentSample/streamInfo.dwLength);
                  fsw.Write(audioSamples8, 0, rBytes);
                  currentSample += rSamples;
                }
                Console.WriteLine("\rDone!\t\t\t");
              }
            }
            finally
            {
              // This releases the audio stream kept open by the search, and it runs even when
              // writing the header or data throws.
              AVIStreamRelease(pAvi);
            }
          } // try
          finally
          {
            AVIFileRelease(pFile);
          }
        } // try
        finally
        {
          // AVIFileExit pairs with AVIFileInit and runs last, after the inner finally blocks have
          // released the stream and the file.
          AVIFileExit();
        } // try
      } // try

      catch (Exception ex)
      {
        // Every failure, including the ApplicationException messages above, goes to standard error
        // through the redirected Console.Out.
        Console.WriteLine("{0}",
                          ex.Message);
        return 1;
      }

      return 0;
    }

    /// <summary>
    /// This four-int rectangle is embedded in AVISTREAMINFO as rcFrame and is not otherwise used
    /// here.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    struct RECT
    {
      public int left;
      public int top;
      public int right;
      public int bottom;
    }

    /// <summary>
    /// The sequential layout mirrors the native wave format record so that AVIStreamReadFormat can
    /// fill it. Field order and sizes must stay exactly as they are.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    struct WAVEFORMATEX
    {
      public ushort wFormatTag;
      public ushort nChannels;
      public uint nSamplesPerSec;
      public uint nAvgBytesPerSec;
      public ushort nBlockAlign;
      public ushort wBitsPerSample;
      public ushort cbSize;
    }

    /// <summary>
    /// Marshal.SizeOf of this struct, including the 64-byte szName array, is passed to
    /// AVIStreamInfo as the buffer size. Adding or reordering fields therefore changes what the
    /// native side writes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    struct AVISTREAMINFO
    {
      public  uint fccType;
      public  uint fccHandler;
      public  uint dwFlags;        /* Contains AVITF_* flags */
      public  uint dwCaps;         /* Capability flags; right now only one (AVISF_DISABLED), but more are planned. */
      public ushort wPriority;
      public ushort wLanguage;
      public  uint dwScale;
      public  uint dwRate;          /* dwRate / dwScale == samples/second */
      public  uint dwStart;
      public  uint dwLength;        /* In units above... */
      public  uint dwInitialFrames;
      public  uint dwSuggestedBufferSize;
      public  uint dwQuality;
      public  uint dwSampleSize;
      public  RECT rcFrame;
      public  uint dwEditCount;
      public  uint dwFormatChangeCount;
      [MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
      public byte[] szName;
    }

    [DllImport("avifil32.dll")]
    static extern void AVIFileExit();

    /// <summary>
    /// The call returns 0 on success. With fccType 0, lParam selects the stream by its overall
    /// index regardless of type.
    /// </summary>
    [DllImport("avifil32.dll")]
    static extern int AVIFileGetStream(IntPtr pfile,
      out IntPtr ppavi, uint fccType,
      int lParam);

    [DllImport("avifil32.dll")]
    static extern void AVIFileInit();

    [DllImport("avifil32.dll")]
    static extern int AVIFileOpen(out IntPtr ppfile,
      String szFile, uint mode,
      int pclsidHandler);

    [DllImport("avifil32.dll")]
    static extern uint AVIFileRelease(IntPtr pfile);

    [DllImport("avifil32.dll")]
    static extern int AVIStreamInfo(IntPtr pavi,
      out AVISTREAMINFO psi,
      int lSize);

    [DllImport("avifil32.dll")]
    static extern int AVIStreamRelease(IntPtr pavi);

    [DllImport("avifil32.dll")]
    static extern int AVIStreamReadFormat(IntPtr pavi,
      int lPos,
      out WAVEFORMATEX lpFormat,
      out int lpcbFormat);

    [DllImport("avifil32.dll")]
    static extern uint AVIStreamLength(IntPtr pavi);

    /// <summary>
    /// The call reads lSamples samples starting at lStart into lpBuffer of cbBuffer bytes and
    /// reports the bytes and samples actually read. The [Out] attribute copies the native data back
    /// into the managed array.
    /// </summary>
    [DllImport("avifil32.dll")]
    static extern int AVIStreamRead(IntPtr pavi,
      int lStart,
      int lSamples,
      [Out] byte[] lpBuffer,
      int cbBuffer,
      out int plBytes,
      out int plSamples);
  }
}
