/*
 * Keeps the animation settings of one viewer cell and passes them to the native display container.
 * While _parentViewer is null the properties only store values. Once it is set, every native call
 * finds the cell by its index in the viewer's Cells list and uses the viewer's hContainer handle.
 * Setting Animated starts or stops the animation with the stored start frame, frame count and
 * sub-cell choice. Changing any of those three while the cell is animating stops and restarts it
 * so the new value takes effect.
 */
using System;

using pbMEDICALCELLANIMATION = System.IntPtr;
using pbMEDICALCELL = System.Object;

#pragma warning disable 1591

namespace Leadtools.MedicalViewer
{
   using Leadtools.Medical3D;
   /// <summary>
   /// Animation member associated to a <see cref="MedicalViewerCell"/>.
   /// </summary>
   public class MedicalViewerAnimation
   {
      bool _animated;
      int _startFrame;
      int _frameCount;
      bool _animateAllSubCells;
      int _frames;
      int _interval;
      MedicalViewerAnimationFlags _flags;
      /// <summary>
      /// Set together when the animation is attached: every native call needs the viewer's
      /// container handle and the cell's index in that viewer.
      /// </summary>
      internal MedicalViewer _parentViewer;
      internal MedicalViewerCell _parentCell;

      /// <summary>
      /// Constructs a new <see cref="MedicalViewerAnimation"/>.
      /// </summary>
      public MedicalViewerAnimation()
      {
         _animated = false;
         _startFrame = 0;
         _frameCount = -1;
         _animateAllSubCells = false;
         _frames = -1;
         _interval = 100;
         _flags = MedicalViewerAnimationFlags.PlayOnSelection | MedicalViewerAnimationFlags.Loop | MedicalViewerAnimationFlags.PaintBicubic;

         _parentViewer = null;
         _parentCell = null;
      }

      /// <summary>
      /// Gets if the animation started or not. Can also Start or Stop the animation.
      /// </summary>
      public unsafe bool Animated
      {
         get
         {
            try
            {
               // When attached, the native state overwrites the cached flag, so an animation the
               // container no longer runs reads false; when detached, the last value set is
               // returned.
               if (_parentViewer != null)
               {
                  int index = _parentViewer.Cells.IndexOf(_parentCell);
                  if (Module1.L_DispContainerIsCellAnimated(_parentViewer.hContainer.ToPointer(), (int)index, 0) != 0)
                     _animated = (true);
                  else
                     _animated = (false);
               }
            }
            finally
            {
            }
            return _animated;
         }
         set
         {
            try
            {
               // The value is cached first, so it is kept even when no viewer is attached yet.
               _animated = value;
               if (_parentViewer != null)
               {
                  int index = _parentViewer.Cells.IndexOf(_parentCell);

                  if (value)
                  {
                     // Starting reads the current _startFrame, _frameCount and
                     // _animateAllSubCells, passing the last one as 1 or 0.
                     Module1.L_DispContainerStartAnimation(_parentViewer.hContainer.ToPointer(), (int)index, _startFrame, _frameCount, _animateAllSubCells ? 1 : 0, 0);
                  }
                  else
                  {
                     Module1.L_DispContainerStopAnimation(_parentViewer.hContainer.ToPointer(), (int)index, 0);
                  }
               }
            }
            finally
            {
            }
         }
      }

      /// <summary>
      /// Gets/Sets the first frame of the animation.
      /// </summary>
      public unsafe int StartFrame
      {
         get { return _startFrame; }
         set
         {
            _startFrame = value;
            if (_parentViewer != null)
            {
               int index = _parentViewer.Cells.IndexOf(_parentCell);

               // Only a running animation is restarted. For example, setting StartFrame to 5 while
               // playing stops it and starts it again from frame 5 with the current FrameCount; if
               // it is not playing, the value just waits for the next start.
               if (Module1.L_DispContainerIsCellAnimated(_parentViewer.hContainer.ToPointer(), (int)index, 0) != 0)
               {
                  Module1.L_IntDispContainerStopAnimation(_parentViewer.hContainer.ToPointer(), (int)index, 0);
                  Module1.DispContainerStartAnimation(_parentViewer.hContainer.ToPointer(), (int)index, _startFrame, _frameCount, _animateAllSubCells ? 1 : 0, 0);
               }
            }
         }
      }

      /// <summary>
      /// Gets/Sets the number of frames to include in the animation.
      /// </summary>
      public unsafe int FrameCount
      {
         get { return _frameCount; }
         set
         {
            _frameCount = value;
            if (_parentViewer != null)
            {
               int index = _parentViewer.Cells.IndexOf(_parentCell);


               // Restarts a running animation with the new frame count, in the same
               // stop-then-start order as StartFrame.
               if (Module1.L_DispContainerIsCellAnimated(_parentViewer.hContainer.ToPointer(), (int)index, 0) != 0)
               {
                  Module1.L_IntDispContainerStopAnimation(_parentViewer.hContainer.ToPointer(), (int)index, 0);
                  Module1.DispContainerStartAnimation(_parentViewer.hContainer.ToPointer(), (int)index, _startFrame, _frameCount, _animateAllSubCells ? 1 : 0, 0);
               }
            }
         }
      }

      /// <summary>
      /// Gets/Sets if all the cells should be animated when starting the animation.
      /// </summary>
      public unsafe bool AnimateAllSubCells
      {
         get { return _animateAllSubCells; }
         set
         {
            _animateAllSubCells = value;
            if (_parentViewer != null)
            {
               int index = _parentViewer.Cells.IndexOf(_parentCell);

               // Same restart rule; the new choice reaches native code only through this restart
               // or the next start.
               if (Module1.L_DispContainerIsCellAnimated(_parentViewer.hContainer.ToPointer(), (int)index, 0) != 0)
               {
                  Module1.L_IntDispContainerStopAnimation(_parentViewer.hContainer.ToPointer(), (int)index, 0);
                  Module1.DispContainerStartAnimation(_parentViewer.hContainer.ToPointer(), (int)index, _startFrame, _frameCount, _animateAllSubCells ? 1 : 0, 0);
               }
            }
         }
      }
   }
}
