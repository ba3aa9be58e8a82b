#pragma warning disable
using System;
using Leadtools;

namespace SytaRio {
   /// <summary>Delegate for the AutoDeselectItems event.</summary>
   /// <seealso cref="RasterImageList.AutoDeselectItems"/>
   public delegate void AutoDeselectItemsChangedDelegate();
   /// <summary>Delegate for the AutoDisposeImages event.</summary>
   /// <seealso cref="RasterImageList.AutoDisposeImages"/>
   public delegate void AutoDisposeImagesChangedDelegate();
   /// <summary>Delegate for the AutoResetScaleFactor event.</summary>
   /// <seealso cref="RasterImageList.AutoResetScaleFactor"/>
   public delegate void AutoResetScaleFactorChangedDelegate();
   /// <summary>Delegate for the AutoResetScrollPosition event.</summary>
   /// <seealso cref="RasterImageList.AutoResetScrollPosition"/>
   public delegate void AutoResetScrollPositionChangedDelegate();
   /// <summary>Delegate for the AutoScroll event.</summary>
   /// <seealso cref="RasterImageList.AutoScroll"/>
   public delegate void AutoScrollChangedDelegate();
   /// <summary>Delegate for the Border3DStyle event.</summary>
   /// <seealso cref="RasterImageList.Border3DStyle"/>
   public delegate void Border3DStyleChangedDelegate();
   /// <summary>Delegate for the BorderColor event.</summary>
   /// <seealso cref="RasterImageList.BorderColor"/>
   public delegate void BorderColorChangedDelegate();
   /// <summary>Delegate for the BorderStyle event.</summary>
   /// <seealso cref="RasterImageList.BorderStyle"/>
   public delegate void BorderStyleChangedDelegate();
   /// <summary>Delegate for the BorderWidth event.</summary>
   /// <seealso cref="RasterImageList.BorderWidth"/>
   public delegate void BorderWidthChangedDelegate();
   /// <summary>Delegate for the ClipCursor event.</summary>
   /// <seealso cref="RasterImageList.ClipCursor"/>
   public delegate void ClipCursorChangedDelegate();
   /// <summary>Delegate for the CodecsSaveOptions event.</summary>
   /// <seealso cref="RasterImageList.CodecsSaveOptions"/>
   public delegate void CodecsChangedDelegate();
   /// <summary>Delegate for the Crosshair event.</summary>
   /// <seealso cref="RasterImageList.Crosshair"/>
   public delegate void CrosshairChangedDelegate();
   /// <summary>Delegate for the CrosshairColor event.</summary>
   /// <seealso cref="RasterImageList.CrosshairColor"/>
   public delegate void CrosshairColorChangedDelegate();
   /// <summary>Delegate for the CrosshairWidth event.</summary>
   /// <seealso cref="RasterImageList.CrosshairWidth"/>
   public delegate void CrosshairWidthChangedDelegate();
   /// <summary>Delegate for the DoubleBuffer event.</summary>
   /// <seealso cref="RasterImageList.DoubleBuffer"/>
   public delegate void DoubleBufferChangedDelegate();
   /// <summary>Delegate for DragDrop event.</summary>
   /// <seealso cref="RasterImageList.DragEnter"/>
   public delegate void DragDelegate(int keyState, int X, int Y, RalteRex.DragDropEffects allowedEffect, ref RalteRex.DragDropEffects effect);
   /// <summary>Delegate for DragLeave event.</summary>
   /// <seealso cref="RasterImageList.DragLeave"/>
   public delegate void DragLeaveDelegate();
   /// <summary>Delegate for DoubleClick event.</summary>
   /// <seealso cref="RasterImageList.DoubleClick"/>
   public delegate void DoubleClickDelegate();
   /// <summary>Delegate for the DrawItem event.</summary>
   /// <seealso cref="RasterImageList.Draw"/>
   public delegate void DrawItemDelegate(int hdc, RasterImageListItem item);
   /// <summary>Delegate for the enable keyboard event.</summary>
   /// <seealso cref="RasterImageList.EnableKeyboard"/>
   public delegate void EnableKeyboardChangedDelegate();
   /// <summary>Delegate for the enable rubber band selection event.</summary>
   /// <seealso cref="RasterImageList.EnableRubberBandSelection "/>
   public delegate void EnableRubberBandSelectionChangedDelegate();
   /// <summary>Delegate for the enable scrolling interface event.</summary>
   /// <seealso cref="RasterImageList.EnableScrollingInterface"/>
   public delegate void EnableScrollingInterfaceChangedDelegate();
   /// <summary>Delegate for the enable timer event.</summary>
   /// <seealso cref="RasterImageList.EnableTimer"/>
   public delegate void EnableTimerChangedDelegate();
   /// <summary>Delegate for the error thumbnail event.</summary>
   /// <seealso cref="RasterImageList.ErrorThumbnail"/>
   public delegate void ErrorThumbnailChangedDelegate();
   /// <summary>Delegate for the finished loading thumbnails event.</summary>
   /// <seealso cref="RasterImageList.FinishedLoadingThumbnails"/>
   public delegate void FinishedLoadingThumbnailsDelegate();
   /// <summary>Delegate for the floater image event.</summary>
   /// <seealso cref="RasterImageList.FloaterImage"/>
   public delegate void FloaterImageChangedDelegate();
   /// <summary>Delegate for the animate floater event.</summary>
   /// <seealso cref="RasterImageList.AnimateFloater"/>
   public delegate void AnimateFloaterChangedDelegate();
   /// <summary>Delegate for the floater position event.</summary>
   /// <seealso cref="RasterImageList.FloaterPosition"/>
   public delegate void FloaterPositionChangedDelegate();
   /// <summary>Delegate for the floater visible event.</summary>
   /// <seealso cref="RasterImageList.FloaterVisible"/>
   public delegate void FloaterVisibleChangedDelegate();
   /// <summary>Delegate for the frame color event.</summary>
   /// <seealso cref="RasterImageList.FrameColor"/>
   public delegate void FrameColorChangedDelegate();
   /// <summary>Delegate for the frame shadow color event.</summary>
   /// <seealso cref="RasterImageList.FrameShadowColor"/>
   public delegate void FrameShadowColorChangedDelegate();
   /// <summary>Delegate for the frame shadow size event.</summary>
   /// <seealso cref="RasterImageList.FrameShadowSize"/>
   public delegate void FrameShadowSizeChangedDelegate();
   /// <summary>Delegate for the frame size event.</summary>
   /// <seealso cref="RasterImageList.FrameSize"/>
   public delegate void FrameSizeChangedDelegate();
   /// <summary>Delegate for the frame is part of the image event.</summary>
   /// <seealso cref="RasterImageList.FramesIsPartOfImage"/>
   public delegate void FramesIsPartOfImageChangedDelegate();
   /// <summary>Delegate for the horizontal align mode event.</summary>
   /// <seealso cref="RasterImageList.HorizontalAlignMode"/>
   public delegate void HorizontalAlignModeChangedDelegate();

   /// <summary>Delegate for the animate region event.</summary>
   /// <seealso cref="RasterImageList.AnimateRegion"/>
   public delegate void AnimateRegionChangedDelegate();

   /// <summary>Delegate for the add file event.</summary>
   /// <seealso cref="RasterImageList.AddFile"/>
   public delegate void AddFileDelegate(string fileName, ref bool add);
}
#pragma warning restore
