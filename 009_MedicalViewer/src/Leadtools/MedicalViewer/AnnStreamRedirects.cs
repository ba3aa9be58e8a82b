/*
 * Serves as a set of file callbacks (open, seek, read, write, close) that map native file I/O onto
 * one managed Stream, treating _position as the logical start of the file. Open moves the stream
 * to that base, Seek translates offsets around it, and Read and Write copy bytes through a shared
 * managed buffer. Stop calls L_RedirectIO with zero arguments and drops the stream.
 */
using Leadtools.Kernel.Annotations;
using System.IO;

#pragma warning disable 1591

namespace Leadtools.MedicalViewer
{
   internal class AnnStreamRedirects
   {
      Stream _stream;
      long _position;
      byte[] _buffer;

      public AnnStreamRedirects()
      {
         _stream = null;
         _position = 0;
         _buffer = null;
      }

      public unsafe void Stop()
      {
         Module1.L_RedirectIO(0, 0, 0, 0, 0, 0);
         _stream = null;
      }

      void ResizeBuffer(uint count)
      {
         if (_buffer == null || _buffer.Length < count && count > 0)
         {
            _buffer = new byte[count];
         }
      }

      public unsafe L_HFILE__* Open(char* pFile, int nMode, int nShare, void* pUserData)
      {
         _stream.Position = _position;
         return (L_HFILE__*)1;
      }

      /// <summary>
      /// Only a Begin seek adds the base, and the result is reported relative to it. With _position
      /// 100: origin 0 and nPos 20 moves to 120 and returns 20; origin 1 and nPos 5 then moves to
      /// 125 and returns 25.
      /// </summary>
      public unsafe int Seek(L_HFILE__* nFd, int nPos, int nOrigin, void* pUserData)
      {
         long pos = nPos;
         SeekOrigin o;

         switch (nOrigin)
         {
            case 1:
               o = SeekOrigin.Current;
               break;

            case 2:
               o = SeekOrigin.End;
               break;

            default:
               o = SeekOrigin.Begin;
               pos = nPos + _position;
               break;
         }

         pos = _stream.Seek(pos, o);

         return (int)(pos - _position);
      }

      public unsafe uint Read(L_HFILE__* nFd, byte* pBuf, uint uCount, void* pUserData)
      {
         ResizeBuffer(uCount);
         int read = _stream.Read(_buffer, 0, (int)uCount);
         for (int i = 0; i < read; i++)
            pBuf[i] = _buffer[i];
         return (uint)read;
      }

      public unsafe uint Write(L_HFILE__* nFd, byte* pBuf, uint uCount, void* pUserData)
      {
         ResizeBuffer(uCount);
         for (int i = 0; i < uCount; i++)
            _buffer[i] = pBuf[i];
         _stream.Write(_buffer, 0, (int)uCount);
         return uCount;
      }

      public unsafe int Close(L_HFILE__* nFd, void* pUserData)
      {
         return 1;
      }
   }
}
