using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;
using Leadtools.Forms.Ocr.Professional.Internal;
using Leadtools.Forms;
using Leadtools.Codecs;
namespace Leadtools.Forms.Ocr.Professional
{
   /// <summary>
   /// Defines a collection of pages in an Ocr (Optical character recognition) Engine.
   /// </summary>
   /// <remarks>
   /// <para>To access the pages in this collection, use the <see cref="OcrPageCollection.Item"/> property.</para>
   /// </remarks>
   public class OcrPageCollection : MarshalByRefObject, IOcrPageCollection
   {
      List<IOcrPage> _list;
      OcrDocument _owner;
      /// <summary>
      /// Set by the RasterImage overload of InsertPages each time it adds a page. It is read and
      /// cleared only through GetLastPageInserted.
      /// </summary>
      IOcrPage _lastPageInserted;

      #region IList<OcrPage>

      void IList<IOcrPage>.Insert(int index, IOcrPage item)
      {
         throw new NotImplementedException();
      }

      /// <summary>
      /// Searches for the specified <see cref="OcrPage"/> and returns the zero-based index of the first occurrence within the entire collection.
      /// </summary>
      /// <param name="page">The page to search for. The value cannot be null.</param>
      /// <returns>The zero-based index of the first occurrence of <i>page</i> within the
      ///  entire collection, if found; otherwise, -1.</returns>
      public virtual int IndexOf(IOcrPage page)
      {
         // Null is rejected explicitly rather than searched for.
         CheckIfOk();
         if (page == null)
            throw new ArgumentNullException("page");

         int index = _list.IndexOf(page);

         return index;
      }

      /// <summary>
      /// Removes the page at the specified index in this collection.</summary>
      /// <param name="index">The zero-based index of the item to remove.</param>
      public virtual void RemoveAt(int index)
      {
         // Out-of-range indexes throw from the list indexer before anything is removed.
         IOcrPage page = null;

         CheckIfOk();
         // Let the indexer do range checking
         page = _list[index];
         Remove(page);
      }

      /// <summary>
      /// Gets/Sets the page at the specified index in this collection.
      /// </summary>
      #region indexer
      public virtual IOcrPage this[int index]
      {
         get
         {
            CheckIfOk();
            IOcrPage ocrPage = _list[index];
            return ocrPage;
         }
         // The set can throw an exception because we don't have the previous bitmap
         set
         {
            throw new NotImplementedException("Use AddPage or InsertPage instead");
         }
      }
      #endregion

      #endregion

      #region ICollection<OcrPage>

      void ICollection<IOcrPage>.Add(IOcrPage item)
      {
         throw new NotImplementedException();
      }

      /// <summary>
      /// Copies the entire collection to a compatible one-dimensional array,
      /// starting at the specified index of the target array.
      /// </summary>
      /// <param name="array">The one-dimensional System.Array that is the destination of the
      ///  elements copied from collection. The System.Array must have zero-based indexing.</param>
      /// <param name="arrayIndex">The zero-based index in array at which copying begins.</param>
      public virtual void CopyTo(IOcrPage[] array, int arrayIndex)
      {
         throw new NotImplementedException();
      }

      /// <summary>
      /// Removes all items from this collection.
      /// </summary>
      public virtual void Clear()
      {
         // Each page goes through RemoveAt and Remove, so its engine page is deleted and indexes
         // are adjusted. Count is re-read after every removal.
         while (Count > 0)
            RemoveAt(0);
      }

      /// <summary>
      /// Determines whether the collection contains a specific page.
      /// </summary>
      /// <returns>Returns true if the collection contains the specific page; otherwise, false.</returns>
      public virtual bool Contains(IOcrPage page)
      {
         CheckIfOk();
         // Null is rejected explicitly rather than searched for.
         if (page == null)
            throw new ArgumentNullException("page");

         bool contains = _list.Contains(page);
         return contains;
      }

      /// <summary>
      /// Gets the number of pages that are contained in this collection.
      /// </summary>
      public virtual int Count
      {
         get
         {
            CheckIfOk();
            return _list.Count;
         }
      }

      /// <summary>
      /// Gets a value indicating whether this collection is read-only.
      /// </summary>
      public virtual bool IsReadOnly
      {
         // The collection is always writable through its add, insert and remove methods.
         get
         {
            bool readOnly = false;
            return readOnly;
         }
      }

      /// <summary>Removes the first occurrence of a specific page from this collection.</summary>
      /// <param name="page">The page to remove.</param>
      /// <returns>true if page was successfully removed from this collection; otherwise, false.
      /// This method also returns false if page is not found in the collection.</returns>
      public virtual bool Remove(IOcrPage page)
      {
         OcrPage p = null;
         OcrPage internalPage = null;

         // Null is rejected before the document check.
         if (page == null)
            throw new ArgumentNullException("page");

         CheckIfOk();

         // A page from another collection, or one already removed, returns false without touching
         // the engine.
         if (!_list.Contains(page))
            return false;

         // Only this assembly's OcrPage carries the engine state that the steps below need.
         internalPage = page as OcrPage;
         if (internalPage == null)
            throw new ArgumentNullException("page");

         //remove from the engine
         PagesHelper.DeleteEnginePage(_owner.MyEngine, Owner, internalPage);

         //update the index
         foreach (IOcrPage ocrPage in Owner.Pages)
         {
            p = (OcrPage)ocrPage;
            if (p.IsRecognized && p.InsertHDocIndex > internalPage.InsertHDocIndex)
            {
               int index = p.InsertHDocIndex;
               index--;
               p.InsertHDocIndex = index;
            }
         }

         //reset this page owner
         internalPage.ResetOwner();

         // The page leaves the list only after the engine and index updates. Its result is true
         // here because Contains already found it.
         bool ret = _list.Remove(page);
         return ret;
      }

      /// <summary>
      /// Returns an enumerator that iterates through a collection.
      /// </summary>
      /// <returns>An IEnumerator object that can be used to iterate through the collection.</returns>
      public virtual IEnumerator<IOcrPage> GetEnumerator()
      {
         IEnumerator<IOcrPage> enumerator = new OcrPageCollectionEnumerator(this);
         return enumerator;
      }

      /// <summary>
      /// Returns an enumerator that iterates through a collection.
      /// </summary>
      /// <returns>An IEnumerator object that can be used to iterate through the collection.</returns>
      IEnumerator IEnumerable.GetEnumerator()
      {
         IEnumerator enumerator = new OcrPageCollectionEnumerator(this);
         return enumerator;
      }

      #endregion

      #region public methods

      /// <summary>Adds a page to the end of this collection.</summary>
      /// <param name="uri">The <see cref="Uri"/> containing the image data to be loaded for this page. The
      /// first image in the file will be used. If the file contains more than one image
      /// (for example, a multipage TIF), you can use another override of this method to specify
      /// which page to load.</param>
      /// <param name="callback">Optional. Specifies a delegate of type <see cref="OcrProgressCallback"/> which
      /// will be called several times during loading to report the progress of the loading. This value can be
      /// null.</param>
      /// <returns>The new page added to this collection.</returns>
      public virtual IOcrPage AddPage(Uri uri, OcrProgressCallback callback)
      {
         // -1 appends. Exactly image page 1 is loaded, and the new page is read back through the
         // last-inserted field.
         InsertPages(-1, uri, 1, 1, callback);

         IOcrPage page = GetLastPageInserted();
         return page;
      }

      /// <summary>Adds a page to the end of this collection.</summary>
      /// <param name="stream">The <see cref="Stream"/> containing the image data to be loaded for this page.
      /// The first image in the stream will be used. If the stream contains more than one image
      /// (for example, a multipage TIF), you can use another override of this method to specify which page to load.</param>
      /// <param name="callback">Optional. Specifies a delegate of type <see cref="OcrProgressCallback"/>  which
      /// will be called several times during loading to report the progress of the loading. This value can be
      /// null.</param>
      /// <returns>The new page added to this collection.</returns>
      /// <remarks>
      /// This function supports <b>Streaming</b>, read more <see href="ocr/streamingmodesupportincodecing.html">here</see>
      /// about the streaming support.
      /// </remarks>
      public virtual IOcrPage AddPage(Stream stream, OcrProgressCallback callback)
      {
         InsertPages(-1, stream, 1, 1, callback);

         IOcrPage page = GetLastPageInserted();
         return page;
      }

      /// <summary>Adds a page to the end of this collection.</summary>
      /// <param name="fileName">The name of the file containing the image data to be loaded for this page. The
      /// first image in the file will be used. If the file contains more than one image
      /// (for example, a multipage TIF), you can use another override of this method to specify
      /// which page to load.</param>
      /// <param name="callback">Optional. Specifies a delegate of type <see cref="OcrProgressCallback"/> which
      /// will be called several times during loading to report the progress of the loading. This value can be
      /// null.</param>
      /// <returns>The new page added to this collection.</returns>
      /// <remarks>
      /// This function supports <b>Streaming</b>, read more <see href="ocr/streamingmodesupportincodecing.html">here</see>
      /// about the streaming support.
      /// </remarks>
      public virtual IOcrPage AddPage(string fileName, OcrProgressCallback callback)
      {
         InsertPages(-1, fileName, 1, 1, callback);

         IOcrPage page = GetLastPageInserted();
         return page;
      }

      /// <summary>Adds a page to the end of this collection.</summary>
      /// <param name="image">The <see cref="RasterImage"/> that will become the new page in the collection.</param>
      /// <param name="callback">Optional. Specifies a delegate of type <see cref="OcrProgressCallback"/> which
      /// will be called several times during loading to report the progress of the loading. This value can be
      /// null.</param>
      /// <returns>The new page added to this collection.</returns>
      public virtual IOcrPage AddPage(RasterImage image, OcrProgressCallback callback)
      {
         if (image == null)
            throw new ArgumentNullException("image");

         // The image's current page is used as both the first and the last page, so exactly one
         // page is added.
         InsertPages(-1, image, image.Page, image.Page, callback);

         IOcrPage page = GetLastPageInserted();
         return page;
      }

      /// <summary>Adds a page to the end of this collection.</summary>
      /// <param name="dib">An unmanaged pointer to a DIB or BITMAPINFO structure to be added to this collection.</param>
      /// <param name="callback">Optional. Specifies a delegate of type <see cref="OcrProgressCallback"/> which
      /// will be called several times during loading to report the progress of the loading. This value can be
      /// null.</param>
      /// <returns>The new page added to this collection.</returns>
      public virtual IOcrPage AddDib(IntPtr dib, OcrProgressCallback callback)
      {
         IOcrPage page = InsertDib(-1, dib, callback);
         return page;
      }

      /// <summary>
      /// Adds the specified image pages to the end of this collection.
      /// </summary>
      /// <param name="uri">The <see cref="Uri"/> containing the image data that the new pages in this collection will be created from.</param>
      /// <param name="imageFirstPageNumber">The first image page to use, where 1 is the first page in the image. For non-multipage
      /// image formats, this must be set to 1.</param>
      /// <param name="imageLastPageNumber">The last image page to use, where passing -1 indicates the last page in the image. For non-multipage
      /// image formats, this must be set to 1.</param>
      /// <param name="callback">Optional. Specifies a delegate of type <see cref="OcrProgressCallback"/> which
      /// will be called several times during loading to report the progress of the loading. This value can be
      /// null.</param>
      /// <remarks>
      /// This function will throw an <see cref="ArgumentNullException"/>, if <i>uri</i> is null; <see cref="ArgumentOutOfRangeException"/>,
      /// if either <i>imageFirstPageNumber</i> or <i>imageLastPageNumber</i> is not valid for the object loaded.
      /// This exception is also thrown if the 2 parameters are not set to 1 for non multi-page images.
      /// </remarks>
      /// <seealso cref="OcrPageCollection.AddPages(Stream,Int32,Int32,OcrProgressCallback)"/>
      /// <seealso cref="OcrPageCollection.AddPages(String,Int32,Int32,OcrProgressCallback)"/>
      public virtual void AddPages(Uri uri, int imageFirstPageNumber, int imageLastPageNumber, OcrProgressCallback callback)
      {
         InsertPages(-1, uri, imageFirstPageNumber, imageLastPageNumber, callback);
      }

      /// <summary>
      /// Adds the specified image pages to the end of this collection.
      /// </summary>
      /// <param name="stream">The <see cref="Stream"/> containing the image data that the new pages in this collection will be created from.</param>
      /// <param name="imageFirstPageNumber">The first image page to use, where 1 is the first page in the image. For non-multipage
      /// image formats, this must be set to 1.</param>
      /// <param name="imageLastPageNumber">The last image page to use, where passing -1 indicates the last page in the image. For non-multipage
      /// image formats, this must be set to 1.</param>
      /// <param name="callback">Optional. Specifies a delegate of type <see cref="OcrProgressCallback"/> which
      /// will be called several times during loading to report the progress of the loading. This value can be
      /// null.</param>
      /// <remarks>
      /// This function will throw an <see cref="ArgumentNullException"/>, if <i>uri</i> is null; <see cref="ArgumentOutOfRangeException"/>,
      /// if either <i>imageFirstPageNumber</i> or <i>imageLastPageNumber</i> is not valid for the object loaded.
      /// This exception is also thrown if the 2 parameters are not set to 1 for non multi-page images.
      /// <para>
      /// This function supports <b>Streaming</b>, read more <see href="ocr/streamingmodesupportincodecing.html">here</see>
      /// about the streaming support.
      /// </para>
      /// </remarks>
      /// <seealso cref="OcrPageCollection.AddPages(Uri,Int32,Int32,OcrProgressCallback)"/>
      /// <seealso cref="OcrPageCollection.AddPages(String,Int32,Int32,OcrProgressCallback)"/>
      public virtual void AddPages(System.IO.Stream stream, int imageFirstPageNumber, int imageLastPageNumber, OcrProgressCallback callback)
      {
         InsertPages(-1, stream, imageFirstPageNumber, imageLastPageNumber, callback);
      }

      /// <summary>
      /// Adds the specified image pages to the end of this collection.
      /// </summary>
      /// <param name="fileName">The name of the file containing the image data that the new pages in this collection will be created from.</param>
      /// <param name="imageFirstPageNumber">The first image page to use, where 1 is the first page in the image. For non-multipage
      /// image formats, this must be set to 1.</param>
      /// <param name="imageLastPageNumber">The last image page to use, where passing -1 indicates the last page in the image. For non-multipage
      /// image formats, this must be set to 1.</param>
      /// <param name="callback">Optional. Specifies a delegate of type <see cref="OcrProgressCallback"/> which
      /// will be called several times during loading to report the progress of the loading. This value can be
      /// null.</param>
      /// <remarks>
      /// This function will throw an <see cref="ArgumentNullException"/>, if <i>uri</i> is null; <see cref="ArgumentOutOfRangeException"/>,
      /// if either <i>imageFirstPageNumber</i> or <i>imageLastPageNumber</i> is not valid for the object loaded.
      /// This exception is also thrown if the 2 parameters are not set to 1 for non multi-page images.
      /// <para>
      /// This function supports <b>Streaming</b>, read more <see href="ocr/streamingmodesupportincodecing.html">here</see>
      /// about the streaming support.
      /// </para>
      /// </remarks>
      /// <seealso cref="OcrPageCollection.AddPages(Uri,Int32,Int32,OcrProgressCallback)"/>
      /// <seealso cref="OcrPageCollection.AddPages(Stream,Int32,Int32,OcrProgressCallback)"/>
      public virtual void AddPages(string fileName, int imageFirstPageNumber, int imageLastPageNumber, OcrProgressCallback callback)
      {
         InsertPages(-1, fileName, imageFirstPageNumber, imageLastPageNumber, callback);
      }

      /// <summary>
      /// Adds the specified image pages to the end of this collection.
      /// </summary>
      /// <param name="image">The <see cref="RasterImage"/> object that will be used to create the new pages.</param>
      /// <param name="imageFirstPageNumber">The first image page to use, where 1 is the first page in the image. For non-multipage
      /// image formats, this must be set to 1.</param>
      /// <param name="imageLastPageNumber">The last image page to use, where passing -1 indicates the last page in the image. For non-multipage
      /// image formats, this must be set to 1.</param>
      /// <param name="callback">Optional. Specifies a delegate of type <see cref="OcrProgressCallback"/> which
      /// will be called several times during loading to report the progress of the loading. This value can be
      /// null.</param>
      /// <remarks>
      /// This function will throw an <see cref="ArgumentNullException"/>, if <i>uri</i> is null; <see cref="ArgumentOutOfRangeException"/>,
      /// if either <i>imageFirstPageNumber</i> or <i>imageLastPageNumber</i> is not valid for the object loaded.
      /// This exception is also thrown if the 2 parameters are not set to 1 for non multi-page images.
      /// </remarks>
      /// <seealso cref="OcrPageCollection.AddPages(Uri,Int32,Int32,OcrProgressCallback)"/>
      /// <seealso cref="OcrPageCollection.AddPages(Stream,Int32,Int32,OcrProgressCallback)"/>
      /// <seealso cref="OcrPageCollection.AddPages(String,Int32,Int32,OcrProgressCallback)"/>
      public virtual void AddPages(RasterImage image, int imageFirstPageNumber, int imageLastPageNumber, OcrProgressCallback callback)
      {
         InsertPages(-1, image, imageFirstPageNumber, imageLastPageNumber, callback);
      }

      /// <summary>Adds a page at the specified index to this collection.</summary>
      /// <param name="pageIndex">The zero-based index of the page to insert. If -1, the page will be added to the end of
      /// this collection.</param>
      /// <param name="uri">The <see cref="Uri"/> containing the image data to be loaded for this page. The
      /// first image in the file will be used. If the file contains more than one image
      /// (for example, a multipage TIF), you can use another override of this method to specify
      /// which page to load.</param>
      /// <param name="callback">Optional. Specifies a delegate of type <see cref="OcrProgressCallback"/> which
      /// will be called several times during loading to report the progress of the loading. This value can be
      /// null.</param>
      /// <returns>The new page added to this collection.</returns>
      /// <remarks>
      /// This function will throw an <see cref="ArgumentNullException"/>, if <i>uri</i> is null;
      /// <see cref="ArgumentOutOfRangeException"/>, if <i>pageIndex</i> is not -1 and not in a valid range.
      /// </remarks>
      public virtual IOcrPage InsertPage(int pageIndex, Uri uri, OcrProgressCallback callback)
      {
         InsertPages(pageIndex, uri, 1, 1, callback);

         IOcrPage page = GetLastPageInserted();
         return page;
      }

      /// <summary>Adds a page at the specified index to this collection.</summary>
      /// <param name="pageIndex">The zero-based index of the page to insert. If -1, the page will be added to the end of
      /// this collection.</param>
      /// <param name="stream">The <see cref="Stream"/> containing the image data to be loaded for this page.
      /// The first image in the stream will be used. If the stream contains more than one image
      /// (for example, a multipage TIF), you can use another override of this method to specify which page to load.</param>
      /// <param name="callback">Optional. Specifies a delegate of type <see cref="OcrProgressCallback"/> which
      /// will be called several times during loading to report the progress of the loading. This value can be
      /// null.</param>
      /// <returns>The new page added to this collection.</returns>
      /// <remarks>
      /// This function will throw an <see cref="ArgumentNullException"/>, if <i>uri</i> is null;
      /// <see cref="ArgumentOutOfRangeException"/>, if <i>pageIndex</i> is not -1 and not in a valid range.
      /// <para>
      /// This function supports <b>Streaming</b>, read more <see href="ocr/streamingmodesupportincodecing.html">here</see>
      /// about the streaming support.
      /// </para>
      /// </remarks>
      public virtual IOcrPage InsertPage(int pageIndex, System.IO.Stream stream, OcrProgressCallback callback)
      {
         InsertPages(pageIndex, stream, 1, 1, callback);

         IOcrPage page = GetLastPageInserted();
         return page;
      }

      /// <summary>Adds a page at the specified index to this collection.</summary>
      /// <param name="pageIndex">The zero-based index of the page to insert. If -1, the page will be added to the end of
      /// this collection.</param>
      /// <param name="fileName">The name of the file containing the image data to be loaded for this page. The
      /// first image in the file will be used. If the file contains more than one image
      /// (for example, a multipage TIF), you can use another override of this method to specify
      /// which page to load.</param>
      /// <param name="callback">Optional. Specifies a delegate of type <see cref="OcrProgressCallback"/> which
      /// will be called several times during loading to report the progress of the loading. This value can be
      /// null.</param>
      /// <returns>The new page added to this collection.</returns>
      /// <remarks>
      /// This function will throw an <see cref="ArgumentNullException"/>, if <i>uri</i> is null;
      /// <see cref="ArgumentOutOfRangeException"/>, if <i>pageIndex</i> is not -1 and not in a valid range.
      /// <para>
      /// This function supports <b>Streaming</b>, read more <see href="ocr/streamingmodesupportincodecing.html">here</see>
      /// about the streaming support.
      /// </para>
      /// </remarks>
      public virtual IOcrPage InsertPage(int pageIndex, string fileName, OcrProgressCallback callback)
      {
         InsertPages(pageIndex, fileName, 1, 1, callback);

         IOcrPage page = GetLastPageInserted();
         return page;
      }

      /// <summary>Adds a page at the specified index to this collection.</summary>
      /// <param name="pageIndex">The zero-based index of the page to insert. If -1, the page will be added to the end of
      /// this collection.</param>
      /// <param name="image">The page to create the new OCR Page from.</param>
      /// <param name="callback">Optional. Specifies a delegate of type <see cref="OcrProgressCallback"/> which
      /// will be called several times during loading to report the progress of the loading. This value can be
      /// null.</param>
      /// <returns>The new page added to this collection.</returns>
      /// <remarks>
      /// This function will throw an <see cref="ArgumentNullException"/>, if <i>uri</i> is null;
      /// <see cref="ArgumentOutOfRangeException"/>, if <i>pageIndex</i> is not -1 and not in a valid range.
      /// </remarks>
      public virtual IOcrPage InsertPage(int pageIndex, RasterImage image, OcrProgressCallback callback)
      {
         if (image == null)
            throw new ArgumentNullException("image");

         // The image's current page is used as both the first and the last page, so exactly one
         // page is inserted.
         InsertPages(pageIndex, image, image.Page, image.Page, callback);

         IOcrPage page = GetLastPageInserted();
         return page;
      }

      /// <summary>Adds a page at the specified index to this collection.</summary>
      /// <param name="pageIndex">The zero-based index of the page to insert. If -1, the page will be added to the end of
      /// this collection.</param>
      /// <param name="dib">A DIB pointer from which to create the new page from.</param>
      /// <param name="callback">Optional. Specifies a delegate of type <see cref="OcrProgressCallback"/> which
      /// will be called several times during loading to report the progress of the loading. This value can be
      /// null.</param>
      /// <returns>The new page added to this collection.</returns>
      public virtual IOcrPage InsertDib(int pageIndex, IntPtr dib, OcrProgressCallback callback)
      {
         if (dib == IntPtr.Zero)
            throw new ArgumentNullException("dib");

         RasterImage image = null;

         CheckIfOk();
         int count = Count;

         // Check parameter
         if (pageIndex == -1)
            pageIndex = count;

         if (pageIndex < 0)
            throw new ArgumentOutOfRangeException("pageIndex", pageIndex, "Must be a value between 0 and " + count);

         if (pageIndex > count)
            throw new ArgumentOutOfRangeException("pageIndex", pageIndex, "Must be a value between 0 and " + count);

         // The index is validated before the DIB is converted, so an out-of-range index never
         // creates an image. The RasterImage overload checks it again.
         image = RasterImage.FromDib(dib);
         try
         {
            // Load the image
            InsertPages(pageIndex, image, 1, -1, callback);

            IOcrPage page = GetLastPageInserted();
            return page;
         }
         finally
         {
            Helper.Dispose(image);
            image = null;
         }
      }

      /// <summary>
      /// Inserts the specified image pages at the specified index.
      /// </summary>
      /// <param name="pageIndex">The path containing the specified image pages to add to the new document.</param>
      /// <param name="imageFirstPageNumber">The first image page to use, where 1 is the first page in the image. For non-multipage
      /// image formats, this must be set to 1.</param>
      /// <param name="imageLastPageNumber">The last image page to use, where passing -1 indicates the last page in the image. For non-multipage
      /// image formats, this must be set to 1.</param>
      /// <param name="uri">The <see cref="Uri"/> containing the image data that the new page in this collection will be created from.</param>
      /// <param name="callback">Optional. Specifies a delegate of type <see cref="OcrProgressCallback"/> which
      /// will be called several times during loading to report the progress of the loading. This value can be
      /// null.</param>
      /// <remarks>
      /// <para>This function will throw an <see cref="ArgumentNullException"/>, if <i>uri</i> is null; <see cref="ArgumentOutOfRangeException"/>,
      /// if either <i>imageFirstPageNumber</i> or <i>imageLastPageNumber</i> is not valid for the object loaded, <i>pageIndex</i> is not -1 
      /// and not in a valid range.</para>
      /// <para>This exception is also thrown if the 2 parameters are not set to 1 for non multi-page images.</para>
      /// </remarks>
      /// <seealso cref="OcrPageCollection.InsertPages(Int32,Stream,Int32,Int32,OcrProgressCallback)"/>
      /// <seealso cref="OcrPageCollection.InsertPages(Int32,String,Int32,Int32,OcrProgressCallback)"/>
      public virtual void InsertPages(int pageIndex, Uri uri, int imageFirstPageNumber, int imageLastPageNumber, OcrProgressCallback callback)
      {
         RasterImage image = null;

         if (uri == null)
            throw new ArgumentNullException("uri");

         CheckIfOk();

         // Load the whole image
         image = _owner.MyEngine.RasterCodecsInstance.Load(uri, 0, CodecsLoadByteOrder.BgrOrGray, imageFirstPageNumber, imageLastPageNumber);
         try
         {
            // The temporary image is disposed in the finally below whether or not insertion
            // succeeds.
            InsertPages(pageIndex, image, 1, -1, callback);
         }
         finally
         {
            Helper.Dispose(image);
            image = null;
         }
      }

      /// <summary>
      /// Inserts the specified image pages at the specified index.
      /// </summary>
      /// <param name="pageIndex">The path containing the specified image pages to add to the new document.</param>
      /// <param name="imageFirstPageNumber">The first image page to use, where 1 is the first page in the image. For non-multipage
      /// image formats, this must be set to 1.</param>
      /// <param name="imageLastPageNumber">The last image page to use, where passing -1 indicates the last page in the image. For non-multipage
      /// image formats, this must be set to 1.</param>
      /// <param name="stream">The <see cref="Stream"/> containing the image data that the new page in this collection will be created from.</param>
      /// <param name="callback">Optional. Specifies a delegate of type <see cref="OcrProgressCallback"/> which
      /// will be called several times during loading to report the progress of the loading. This value can be
      /// null.</param>
      /// <remarks>
      /// <para>This function will throw an <see cref="ArgumentNullException"/>, if <i>uri</i> is null; <see cref="ArgumentOutOfRangeException"/>,
      /// if either <i>imageFirstPageNumber</i> or <i>imageLastPageNumber</i> is not valid for the object loaded, <i>pageIndex</i> is not -1 
      /// and not in a valid range.</para>
      /// <para>This exception is also thrown if the 2 parameters are not set to 1 for non multi-page images.</para>
      /// <para>
      /// This function supports <b>Streaming</b>, read more <see href="ocr/streamingmodesupportincodecing.html">here</see>
      /// about the streaming support.
      /// </para>
      /// </remarks>
      /// <seealso cref="OcrPageCollection.InsertPages(Int32,Uri,Int32,Int32,OcrProgressCallback)"/>
      /// <seealso cref="OcrPageCollection.InsertPages(Int32,String,Int32,Int32,OcrProgressCallback)"/>
      public virtual void InsertPages(int pageIndex, System.IO.Stream stream, int imageFirstPageNumber, int imageLastPageNumber, OcrProgressCallback callback)
      {
         RasterImage image = null;

         if (stream == null)
            throw new ArgumentNullException("stream");

         CheckIfOk();

         // Load the whole image
         image = _owner.MyEngine.RasterCodecsInstance.Load(stream, 0, CodecsLoadByteOrder.BgrOrGray, imageFirstPageNumber, imageLastPageNumber);
         try
         {
            InsertPages(pageIndex, image, 1, -1, callback);
         }
         finally
         {
            Helper.Dispose(image);
            image = null;
         }
      }

      /// <summary>Inserts a page at the specified index to this collection.</summary>
      /// <param name="pageIndex">The zero-based index of the page to insert. If -1, the page will be added to the end of
      /// this collection.</param>
      /// <param name="fileName">The name of the file containing the image data to be loaded for this page. The
      /// first image in the file will be used. If the file contains more than one image
      /// (for example, a multipage TIF), you can use another override of this method to specify
      /// which page to load.</param>
      /// <param name="imageFirstPageNumber">The first image page to use, where 1 is the first page in the image. For non-multipage
      /// image formats, this must be set to 1.</param>
      /// <param name="imageLastPageNumber">The last image page to use, where passing -1 indicates the last page in the image. For non-multipage
      /// image formats, this must be set to 1.</param>
      /// <param name="callback">Optional. Specifies a delegate of type <see cref="OcrProgressCallback"/> which
      /// will be called several times during loading to report the progress of the loading. This value can be
      /// null.</param>
      /// <remarks>
      /// This function will throw an <see cref="ArgumentNullException"/>, if <i>uri</i> is null; <see cref="ArgumentOutOfRangeException"/>,
      /// if either <i>imageFirstPageNumber</i> or <i>imageLastPageNumber</i> is not valid for the object loaded, <i>pageIndex</i> is not -1 
      /// and not in a valid range. This exception is also thrown if the 2 parameters are not set to 1 for non multi-page images.
      /// <para>
      /// This function supports <b>Streaming</b>, read more <see href="ocr/streamingmodesupportincodecing.html">here</see>
      /// about the streaming support.
      /// </para>
      /// </remarks>
      /// <seealso cref="OcrPageCollection.InsertPages(Int32,Uri,Int32,Int32,OcrProgressCallback)"/>
      /// <seealso cref="OcrPageCollection.InsertPages(Int32,Stream,Int32,Int32,OcrProgressCallback)"/>
      public virtual void InsertPages(int pageIndex, string fileName, int imageFirstPageNumber, int imageLastPageNumber, OcrProgressCallback callback)
      {
         RasterImage image = null;

         CheckIfOk();
         if (fileName == null)
            throw new ArgumentNullException("fileName");

         // Load the whole image
         image = _owner.MyEngine.RasterCodecsInstance.Load(fileName, 0, CodecsLoadByteOrder.BgrOrGray, imageFirstPageNumber, imageLastPageNumber);
         try
         {
            InsertPages(pageIndex, image, 1, -1, callback);
         }
         finally
         {
            Helper.Dispose(image);
            image = null;
         }
      }

      /// <summary>Inserts a page at the specified index to this collection.</summary>
      /// <param name="pageIndex">The zero-based index of the page to insert. If -1, the page will be added to the end of
      /// this collection.</param>
      /// <param name="image">The page to create the new OCR Page from.</param>
      /// <param name="imageFirstPageNumber">The first image page to use, where 1 is the first page in the image. For non-multipage
      /// image formats, this must be set to 1.</param>
      /// <param name="imageLastPageNumber">The last image page to use, where passing -1 indicates the last page in the image. For non-multipage
      /// image formats, this must be set to 1.</param>
      /// <param name="callback">Optional. Specifies a delegate of type <see cref="OcrProgressCallback"/> which
      /// will be called several times during loading to report the progress of the loading. This value can be
      /// null.</param>
      /// <remarks>
      /// This function will throw an <see cref="ArgumentNullException"/>, if <i>uri</i> is null; <see cref="ArgumentOutOfRangeException"/>,
      /// if either <i>imageFirstPageNumber</i> or <i>imageLastPageNumber</i> is not valid for the object loaded, <i>pageIndex</i> is not -1 
      /// and not in a valid range. This exception is also thrown if the 2 parameters are not set to 1 for non multi-page images.
      /// </remarks>
      /// <seealso cref="OcrPageCollection.InsertPages(Int32,Uri,Int32,Int32,OcrProgressCallback)"/>
      /// <seealso cref="OcrPageCollection.InsertPages(Int32,Stream,Int32,Int32,OcrProgressCallback)"/>
      /// <seealso cref="OcrPageCollection.InsertPages(Int32,String,Int32,Int32,OcrProgressCallback)"/>
      public virtual void InsertPages(int pageIndex, RasterImage image, int imageFirstPageNumber, int imageLastPageNumber, OcrProgressCallback callback)
      {
         // Core of every add and insert overload. It validates both the image page range and the
         // target index before any engine page is created, so a bad argument changes nothing.
         ProgressCallbackHelper callbackHelper = null;
         int count = 0;
         int i = 0;
         OcrPage ocrPage = null;
         PagesHelper.PageProperties pageProperties = null;

         CheckIfOk();
         if (image == null)
            throw new ArgumentNullException("image");

         count = image.PageCount;
         // -1 stands for the last page of the image. For example, a 4-page image with -1 ends at
         // 4.
         if (imageLastPageNumber == -1)
            imageLastPageNumber = count;

         // Image page numbers are 1-based. The range must satisfy 1 <= first <= last <= PageCount.
         if (imageFirstPageNumber < 1)
            throw new ArgumentOutOfRangeException("imageFirstPageNumber", imageFirstPageNumber, "Must be a value between 1 and " + count);

         if (imageLastPageNumber > count)
            throw new ArgumentOutOfRangeException("imageLastPageNumber", imageLastPageNumber, "Must be a value between 1 and " + count);

         if (imageLastPageNumber < 1)
            throw new ArgumentOutOfRangeException("imageLastPageNumber", imageLastPageNumber, "Must be a value between 1 and " + count);

         if (imageLastPageNumber < imageFirstPageNumber)
            throw new ArgumentOutOfRangeException("imageLastPageNumber", imageLastPageNumber, "Must be a value between " + imageFirstPageNumber + " and " + count);

         // From here on, count is the collection size, not the image page count.
         count = Count;

         // Check parameter
         if (pageIndex == -1)
            pageIndex = count;
         if (pageIndex < 0)
            throw new ArgumentOutOfRangeException("pageIndex", pageIndex, "Must be a value between 0 and " + count);

         if (pageIndex > count)
            throw new ArgumentOutOfRangeException("pageIndex", pageIndex, "Must be a value between 0 and " + count);

         callbackHelper = new ProgressCallbackHelper();
         // The progress range covers the target indexes of the new pages. For example, pageIndex 3
         // with image pages 2 to 5 reports 3 to 6.
         callbackHelper.Start(_owner.MyEngine, callback, pageIndex, pageIndex + imageLastPageNumber - imageFirstPageNumber);
         try
         {
            // Cancellation is checked before each image page. Pages already inserted stay in the
            // collection, so a canceled call can leave a partial insert.
            for (i = imageFirstPageNumber; i <= imageLastPageNumber && !callbackHelper.IsCanceled; i++)
            {
               pageProperties = Leadtools.Forms.Ocr.Professional.Internal.PagesHelper.CreateEnginePage(_owner.MyEngine, image, i, callbackHelper);
               // A canceled or null engine page is skipped and not inserted, so the collection
               // only ever holds pages that have engine properties.
               if (!callbackHelper.IsCanceled && pageProperties != null)
               {
                  ocrPage = new OcrPage(this, pageProperties);
                  _list.Insert(pageIndex, ocrPage);
                  // Advancing the insert position keeps the image pages in their original order.
                  // For example, pages 1 to 3 inserted at 0 land at 0, 1 and 2, not reversed.
                  pageIndex++;
                  _lastPageInserted = ocrPage;
               }
            }
         }
         finally
         {
            // Stop runs even when page creation throws, so the engine's progress state is always
            // ended.
            callbackHelper.Stop(_owner.MyEngine);
         }
      }

      /// <summary>Saves the specified page to a stream.</summary>
      /// <param name="pageIndex">The zero-based index of the page to extract.</param>
      /// <param name="stream">The <see cref="Stream"/> to save the page to.</param>
      /// <param name="format">Specifies the file format to use when saving the fileName.</param>
      /// <param name="bitsPerPixel">The bits per pixel to use when saving. This parameter is ignored for some
      /// saving formats (for example, GIF).</param>
      public virtual void ExportPage(int pageIndex, System.IO.Stream stream, RasterImageFormat format, int bitsPerPixel)
      {
         // A single page is a range whose first and last index are equal. It is saved as save page
         // 1, overwriting.
         ExportPages(pageIndex, pageIndex, stream, format, bitsPerPixel, 1, CodecsSavePageMode.Overwrite);
      }

      /// <summary>Saves the specified page to a file.</summary>
      /// <param name="pageIndex">The zero-based index of the page to extract.</param>
      /// <param name="fileName">The name of the file to save the page to.</param>
      /// <param name="format">Specifies the file format to use when saving the fileName.</param>
      /// <param name="bitsPerPixel">The bits per pixel to use when saving. This parameter is ignored for some
      /// saving formats (for example, GIF).</param>
      public virtual void ExportPage(int pageIndex, string fileName, RasterImageFormat format, int bitsPerPixel)
      {
         // A single page is a range whose first and last index are equal. It is saved as save page
         // 1, overwriting.
         ExportPages(pageIndex, pageIndex, fileName, format, bitsPerPixel, 1, CodecsSavePageMode.Overwrite);
      }

      /// <summary>Convert the specified engine page to an RasterImage representing that page.</summary>
      /// <param name="pageIndex">The zero-based index of the page to convert to a RasterImage.</param>
      /// <returns>The <see cref="RasterImage"/> that contains the rasterized version of the specified page in engine.</returns>
      public virtual RasterImage ExportPage(int pageIndex)
      {
         CheckIfOk();
         RasterImage image = ExportPages(pageIndex, pageIndex);
         return image;
      }

      /// <summary>Saves the specified pages to a stream.</summary>
      /// <param name="firstPageIndex">The zero-based index of the first page to export.</param>
      /// <param name="lastPageIndex">The zero-based index of the last page to export. Pass -1 to export all pages from
      /// firstPageIndex to the last page in engine.</param>
      /// <param name="stream">The <see cref="Stream"/> to save the pages to.</param>
      /// <param name="format">Specifies the file format to use when saving the fileName.</param>
      /// <param name="bitsPerPixel">The bits per pixel to use when saving. This parameter is ignored for some
      /// saving formats (for example, GIF).</param>
      /// <param name="firstSavePageNumber">The 1-based position to assign to the first saved page.</param>
      /// <param name="pageMode">Specifies how to save the page (see the CodecsSavePageMode enumeration).</param>
      public virtual void ExportPages(int firstPageIndex, int lastPageIndex, System.IO.Stream stream, RasterImageFormat format, int bitsPerPixel, int firstSavePageNumber, CodecsSavePageMode pageMode)
      {
         RasterImage image = null;

         CheckIfOk();
         image = GetPagesFromEngine(firstPageIndex, lastPageIndex);
         try
         {
            // Saves all pages of the combined image, 1 to -1, starting at firstSavePageNumber. The
            // image is disposed whether or not the save succeeds.
            _owner.MyEngine.RasterCodecsInstance.Save(image, stream, format, bitsPerPixel, 1, -1, firstSavePageNumber, pageMode);
         }
         finally
         {
            Helper.Dispose(image);
            image = null;
         }
      }

      /// <summary>Saves the specified page to a file.</summary>
      /// <param name="firstPageIndex">The zero-based index of the first page to export.</param>
      /// <param name="lastPageIndex">The zero-based index of the last page to export. Pass -1 to export all pages from
      /// firstPageIndex to the last page in engine.</param>
      /// <param name="fileName">The name of the file to save the pages to.</param>
      /// <param name="format">Specifies the file format to use when saving the fileName.</param>
      /// <param name="bitsPerPixel">The bits per pixel to use when saving. This parameter is ignored for some
      /// saving formats (for example, GIF).</param>
      /// <param name="firstSavePageNumber">The 1-based position to assign to the first saved page.</param>
      /// <param name="pageMode">Specifies how to save the page (see the CodecsSavePageMode enumeration).</param>
      public virtual void ExportPages(int firstPageIndex, int lastPageIndex, string fileName, RasterImageFormat format, int bitsPerPixel, int firstSavePageNumber, CodecsSavePageMode pageMode)
      {
         RasterImage image = null;

         CheckIfOk();
         image = GetPagesFromEngine(firstPageIndex, lastPageIndex);
         try
         {
            // Saves all pages of the combined image, 1 to -1, starting at firstSavePageNumber. The
            // image is disposed whether or not the save succeeds.
            _owner.MyEngine.RasterCodecsInstance.Save(image, fileName, format, bitsPerPixel, 1, -1, firstSavePageNumber, pageMode);
         }
         finally
         {
            Helper.Dispose(image);
            image = null;
         }
      }

      /// <summary>Convert the specified engine pages to an RasterImage.</summary>
      /// <param name="firstPageIndex">The zero-based index of the first page to export.</param>
      /// <param name="lastPageIndex">The zero-based index of the last page to export. Pass -1 to export all pages from
      /// firstPageIndex to the last page in engine.</param>
      /// <returns>The <see cref="RasterImage"/> that contains the rasterized version of the specified pages in engine.</returns>
      public virtual RasterImage ExportPages(int firstPageIndex, int lastPageIndex)
      {
         RasterImage image = null;

         CheckIfOk();
         image = GetPagesFromEngine(firstPageIndex, lastPageIndex);
         // Unlike the stream and file overloads, the combined image is returned, not disposed. The
         // caller owns it and must dispose it.
         RasterImage retImage = image;
         return retImage;
      }

      /// <summary>Forces automatic image preprocessing when loading the specified pages. Processing will be done only on images that
      /// were loaded <b>after</b> calling this method.</summary>
      /// <param name="command">The <see cref="OcrAutoPreprocessPageCommand"/> specifying the preprocess commands to apply on the image.</param>
      /// <param name="firstPageIndex">The zero-based index of the first page to preprocess.</param>
      /// <param name="lastPageIndex">The zero-based index of the last page to preprocess. Pass -1 to preprocess all pages from
      /// firstPageIndex to the last page in engine.</param>
      /// <param name="callback">Optional. Specifies a delegate of type <see cref="OcrProgressCallback"/> which
      /// will be called several times during the operation to report on the progress. This value can be
      /// null.</param>
      /// <remarks>This method actually sets the <see cref="OcrAutoPreprocessPageCommand"/> value for the pages specified. Proessing on
      /// those pages should be done after calling this method. For example, calling <see cref="OcrPageCollection.Recognize(Int32,Int32,OcrProgressCallback)"/>
      /// for all pages <i>after</i> calling this method.
      /// </remarks>
      /// <seealso cref="OcrEngine.AutoPreprocessPageCommand"/>
      /// <seealso cref="OcrPageCollection.AutoPreprocess(OcrAutoPreprocessPageCommand,OcrProgressCallback)"/>
      public virtual void AutoPreprocess(OcrAutoPreprocessPageCommand command, int firstPageIndex, int lastPageIndex, OcrProgressCallback callback)
      {
         int count = 0;
         ProgressCallbackHelper callbackHelper = null;
         int i = 0;
         OcrPage page = null;

         CheckIfOk();

         // An empty collection is an error here. The no-argument overload instead returns quietly
         // when there are no pages.
         if (Count == 0)
            throw new InvalidOperationException("Engine contains no pages");

         // count is the highest valid index. For example, 5 pages allow 0 to 4, and -1 for the
         // last index means 4.
         count = Count - 1;
         if (lastPageIndex == -1)
            lastPageIndex = count;

         if (firstPageIndex < 0)
            throw new ArgumentOutOfRangeException("firstPageIndex", firstPageIndex, "Must be a value between 0 and " + count);

         if (lastPageIndex > count)
            throw new ArgumentOutOfRangeException("lastPageIndex", lastPageIndex, "Must be a value between 0 and " + count);

         if (lastPageIndex < 0)
            throw new ArgumentOutOfRangeException("lastPageIndex", lastPageIndex, "Must be a value between 0 and " + count);

         if (lastPageIndex < firstPageIndex)
            throw new ArgumentOutOfRangeException("lastPageIndex", lastPageIndex, "Must be a value between " + firstPageIndex + " and " + count);

         callbackHelper = new ProgressCallbackHelper();
         callbackHelper.Start(_owner.MyEngine, callback, firstPageIndex, lastPageIndex);
         try
         {
            // Cancellation stops before the next page. Pages already processed keep their command.
            for (i = firstPageIndex; i <= lastPageIndex && !callbackHelper.IsCanceled; i++)
            {
               page = _list[i] as OcrPage;
               page.AutoPreprocess(command, callbackHelper);
            }
         }
         finally
         {
            callbackHelper.Stop(_owner.MyEngine);
         }
      }

      /// <summary>Forces automatic image preprocessing when loading the loading the images into <b>all</b> pages of this collection.
      /// Processing will be done only on images that were loaded <b>after</b> calling this method.</summary>
      /// <param name="command">The <see cref="OcrAutoPreprocessPageCommand"/> specifying the preprocess commands to apply on the image.</param>
      /// <param name="callback">Optional. Specifies a delegate of type <see cref="OcrProgressCallback"/> which
      /// will be called several times during loading to report the progress of the loading. This value can be
      /// null.</param>
      /// <remarks>
      /// <para>This method actually sets the <see cref="OcrAutoPreprocessPageCommand"/> value for the pages specified. Proessing on
      /// those pages should be done after calling this method. For example, calling <see cref="OcrPageCollection.Recognize(OcrProgressCallback)"/>
      /// for all pages <i>after</i> calling this method.</para>
      /// </remarks>
      /// <seealso cref="OcrEngine.AutoPreprocessPageCommand"/>
      /// <seealso cref="OcrPageCollection.AutoPreprocess(OcrAutoPreprocessPageCommand,Int32,Int32,OcrProgressCallback)"/>
      public virtual void AutoPreprocess(OcrAutoPreprocessPageCommand command, OcrProgressCallback callback)
      {
         CheckIfOk();
         if (Count == 0)
            return;

         // All pages from 0 to the last index.
         AutoPreprocess(command, 0, _list.Count - 1, callback);
      }

      /// <summary>Forces automatic zoning when loading the specified pages. Zoning will be done only on images that were loaded <b>after</b> 
      /// calling this method.</summary>
      /// <param name="zoneParser">A OcrZoneParser value from the OcrZoneParser enumeration specifing
      /// the method to use when auto-zoning.</param>
      /// <param name="fillMethod">The fill method to use for the zones.</param>
      /// <param name="zonesUnit">The unit of the user supplied zones. You can pass either LogicalUnit.Pixel or LogicalUnit.Document.</param>
      /// <param name="firstPageIndex">The zero-based index of the first page to zone.</param>
      /// <param name="lastPageIndex">The zero-based index of the last page to zone. Pass -1 to zone all pages from
      /// firstPageIndex to the last page in engine.</param>
      /// <param name="callback">Optional. Specifies a delegate of type <see cref="OcrProgressCallback"/> which
      /// will be called several times during the operation to report the progress of the loading. This value can be
     /// null.</param>
      public virtual void AutoZone(OcrZoneParser zoneParser, OcrZoneFillMethod fillMethod, LogicalUnit zonesUnit, int firstPageIndex, int lastPageIndex, OcrProgressCallback callback)
      {
         int count = 0;
         ProgressCallbackHelper callbackHelper = null;
         int i = 0;
         OcrPage page = null;

         CheckIfOk();
         // An empty collection is an error here. The no-argument overload returns quietly instead.
         if (Count == 0)
            throw new InvalidOperationException("Engine contains no pages");

         // count is the highest valid 0-based index, and -1 for the last index selects it.
         count = Count - 1;
         if (lastPageIndex == -1)
            lastPageIndex = count;

         if (firstPageIndex < 0)
            throw new ArgumentOutOfRangeException("firstPageIndex", firstPageIndex, "Must be a value between 0 and " + count);

         if (lastPageIndex > count)
            throw new ArgumentOutOfRangeException("lastPageIndex", lastPageIndex, "Must be a value between 0 and " + count);

         if (lastPageIndex < 0)
            throw new ArgumentOutOfRangeException("lastPageIndex", lastPageIndex, "Must be a value between 0 and " + count);

         if (lastPageIndex < firstPageIndex)
            throw new ArgumentOutOfRangeException("lastPageIndex", lastPageIndex, "Must be a value between " + firstPageIndex + " and " + count);

         callbackHelper = new ProgressCallbackHelper();
         callbackHelper.Start(_owner.MyEngine, callback, firstPageIndex, lastPageIndex);
         try
         {
            for (i = firstPageIndex; i <= lastPageIndex && !callbackHelper.IsCanceled; i++)
            {
               page = _list[i] as OcrPage;
               page.AutoZone(zoneParser, fillMethod, zonesUnit, callbackHelper);
            }
         }
         finally
         {
            callbackHelper.Stop(_owner.MyEngine);
         }
      }

      /// <summary>Forces automatic zoning when loading the loading the images into <b>all</b> pages of this collection.
      /// Zoning will be done only on images that were loaded <b>after</b> calling this method.</summary>
      /// <param name="callback">Optional. Specifies a delegate of type <see cref="OcrProgressCallback"/> which
      /// will be called several times during loading to report the progress of the loading. This value can be
     /// null.</param>
      public virtual void AutoZone(OcrProgressCallback callback)
      {
         CheckIfOk();
         if (Count == 0)
            return;

         // Default zoning: auto layout, normal fill and pixel units over every page.
         AutoZone(OcrZoneParser.AutoLayout, OcrZoneFillMethod.Normal, LogicalUnit.Pixel, 0, _list.Count - 1, callback);
      }

      /// <summary>Updates the zone fill method for all the OCR zones in the given page range.</summary>
      /// <param name="firstPageIndex">The first page to set the zone fill method for</param>
      /// <param name="lastPageIndex">The last page to set the zone fill method for</param>
      public virtual void UpdateFillMethod(int firstPageIndex, int lastPageIndex)
      {
         int count;
         int i;
         OcrPage page = null;

         // Count performs the document check as well, so no separate CheckIfOk call is needed for
         // this to fail on a detached collection.
         if (Count == 0)
            throw new InvalidOperationException("Engine contains no pages");

         count = Count - 1;
         if (lastPageIndex == -1)
            lastPageIndex = count;

         if (firstPageIndex < 0)
            throw new ArgumentOutOfRangeException("firstPageIndex", firstPageIndex, "Must be a value between 0 and " + count);

         if (lastPageIndex > count)
            throw new ArgumentOutOfRangeException("lastPageIndex", lastPageIndex, "Must be a value between 0 and " + count);

         if (lastPageIndex < 0)
            throw new ArgumentOutOfRangeException("lastPageIndex", lastPageIndex, "Must be a value between 0 and " + count);

         if (lastPageIndex < firstPageIndex)
            throw new ArgumentOutOfRangeException("lastPageIndex", lastPageIndex, "Must be a value between " + firstPageIndex + " and " + count);

         // There is no progress or cancellation here. Every page in the range is updated.
         for (i = firstPageIndex; i <= lastPageIndex; i++)
         {
            page = _list[i] as OcrPage;
            page.UpdateFillMethod();
         }
      }

      /// <summary>Updates the zone fill method for all pages.</summary>
      public virtual void UpdateFillMethod()
      {
         CheckIfOk();
         if (Count == 0)
            return;
         UpdateFillMethod(0, _list.Count - 1);
      }

      /// <summary>Performs the optical character recognition process on the specified pages.</summary>
      /// <param name="firstPageIndex">The zero-based index of the first page to recognize.</param>
      /// <param name="lastPageIndex">The zero-based index of the last page to recognize. Pass -1 to recognize all pages from <i>firstPageIndex</i> to
      /// the last page in the collection.
      /// </param>
      /// <param name="callback">Optional. Specifies a delegate of type <see cref="OcrProgressCallback"/> which
      /// will be called several times during the OCR operation to report the progress of the operation. This value can be
      /// null.</param>
      /// <remarks>
      /// To simply recognize all pages, use the other overload of Recognize().
      /// </remarks>
      /// <seealso cref="OcrPageCollection.Recognize(OcrProgressCallback)"/>
      public virtual void Recognize(int firstPageIndex, int lastPageIndex, OcrProgressCallback callback)
      {
         int count = 0;
         ProgressCallbackHelper callbackHelper = null;
         int i = 0;
         OcrPage page = null;

         CheckIfOk();
         // An empty collection throws here, and the no-argument overload has no guard of its own.
         // With no pages, both overloads raise InvalidOperationException.
         if (Count == 0)
            throw new InvalidOperationException("Document contains no pages");

         // count is the highest valid 0-based index, and -1 for the last index selects it.
         count = Count - 1;
         if (lastPageIndex == -1)
            lastPageIndex = count;

         if (firstPageIndex < 0)
            throw new ArgumentOutOfRangeException("firstPageIndex", firstPageIndex, "Must be a value between 0 and " + count);

         if (lastPageIndex > count)
            throw new ArgumentOutOfRangeException("lastPageIndex", lastPageIndex, "Must be a value between 0 and " + count);

         if (lastPageIndex < 0)
            throw new ArgumentOutOfRangeException("lastPageIndex", lastPageIndex, "Must be a value between 0 and " + count);

         if (lastPageIndex < firstPageIndex)
            throw new ArgumentOutOfRangeException("lastPageIndex", lastPageIndex, "Must be a value between " + firstPageIndex + " and " + count);

         callbackHelper = new ProgressCallbackHelper();
         callbackHelper.Start(_owner.MyEngine, callback, firstPageIndex, lastPageIndex);
         try
         {
            // Cancellation stops before the next page. Pages already recognized keep their
            // results.
            for (i = firstPageIndex; i <= lastPageIndex && !callbackHelper.IsCanceled; i++)
            {
               page = _list[i] as OcrPage;
               page.Recognize(callbackHelper);
            }
         }
         finally
         {
            callbackHelper.Stop(_owner.MyEngine);
         }
      }

      /// <summary>Performs the optical character recognition process on all the pages of this collection.</summary>
      /// <param name="callback">Optional. Specifies a delegate of type <see cref="OcrProgressCallback"/> which
      /// will be called several times during the OCR operation to report the progress of the operation. This value can be
      /// null.</param>
      /// <remarks>
      /// <para>This function will causes all the OCR operations to happen on all the pages of this engine. These operations are
      /// zoning, preprocessing, recognition.</para>
      /// <para>If specific pages need to be OCR'ed, use the overload of Recognize.</para>
      /// </remarks>
      /// <seealso cref="OcrPageCollection.Recognize(Int32,Int32,OcrProgressCallback)"/>
      public virtual void Recognize(OcrProgressCallback callback)
      {
         CheckIfOk();
         // With 0 pages this passes -1, and the ranged overload then throws for the empty
         // collection.
         Recognize(0, Count - 1, callback);
      }
      #endregion

      #region ctor
      /// <summary>
      /// Only the owning document creates collections. The list starts empty.
      /// </summary>
      internal OcrPageCollection(OcrDocument owner)
      {
         _owner = owner;
         _list = new List<IOcrPage>();
      }
      #endregion

      #region internal
      /// <summary>
      /// The document whose pages Remove walks to shift InsertHDocIndex values.
      /// </summary>
      internal OcrDocument Owner
      {
         get
         {
            return _owner;
         }
      }

      /// <summary>
      /// Every public member calls this first. It fails when the collection has no owner, and then
      /// defers to the owning document's own check.
      /// </summary>
      internal void CheckIfOk()
      {
         if (_owner == null)
            throw new InvalidOperationException("Page collection not part of a valid document");

         _owner.CheckIfOk();
      }
      #endregion

      #region private
      /// <summary>
      /// Hands back the page recorded by the most recent insert and clears the field. A later
      /// single-page call can then never return a page left over from an earlier call. If the
      /// insert added nothing, for example because it was canceled at once, this returns null.
      /// </summary>
      private IOcrPage GetLastPageInserted()
      {
         IOcrPage page = null;
         page = _lastPageInserted;
         _lastPageInserted = null;
         return page;
      }

      /// <summary>
      /// Gets the rasterized version of the pages corresponding to the specified indexes
      /// </summary>
      /// <param name="firstPageIndex">The first index to used when exporting pages.</param>
      /// <param name="lastPageIndex">The last index to use when exporting pages.</param>
      /// <returns>The combined raster of the pages in the engines, based on the pages index</returns>
      private RasterImage GetPagesFromEngine(int firstPageIndex, int lastPageIndex)
      {
         // Builds one multi-page image from the given range. It uses the same 0-based bounds rules
         // as the processing methods.
         int count = 0;
         RasterImage image = null;
         int i = 0;
         RasterImage pageImage = null;
         OcrPage ocrPage = null;
         pageImage = null;

         CheckIfOk();
         if (Count == 0)
            throw new InvalidOperationException("Engine contains no pages");

         count = Count - 1;
         if (lastPageIndex == -1)
            lastPageIndex = count;

         if (firstPageIndex < 0)
            throw new ArgumentOutOfRangeException("firstPageIndex", firstPageIndex, "Must be a value between 0 and " + count);

         if (lastPageIndex > count)
            throw new ArgumentOutOfRangeException("lastPageIndex", lastPageIndex, "Must be a value between 0 and " + count);

         if (lastPageIndex < 0)
            throw new ArgumentOutOfRangeException("lastPageIndex", lastPageIndex, "Must be a value between 0 and " + count);

         if (lastPageIndex < firstPageIndex)
            throw new ArgumentOutOfRangeException("lastPageIndex", lastPageIndex, "Must be a value between " + firstPageIndex + " and " + count);

         image = null;
         for (i = firstPageIndex; i <= lastPageIndex; i++)
         {
            ocrPage = _list[i] as OcrPage;
            pageImage = ocrPage.GetRasterImage();
            // The first page's image becomes the result itself. Each later page is appended to it
            // and its own image is disposed. For example, indexes 2 to 4 give a 3-page image that
            // started as page 2's image.
            if (image == null)
               image = pageImage;
            else
            {
               image.AddPage(pageImage);
               Helper.Dispose(pageImage);
               pageImage = null;
            }
         }

         RasterImage retImage = image;
         return retImage;
      }
      #endregion

      #region Enumerator
      /// <summary>
      /// Enumerates by reading the collection's indexer, so each step repeats the document check.
      /// </summary>
      class OcrPageCollectionEnumerator : IEnumerator<IOcrPage>
      {
         OcrPageCollection _collection;

         /// <summary>
         /// Holds the list itself as a sentinel while the enumerator is before the first item or
         /// after the last. Current throws in that state.
         /// </summary>
         object _current;
         /// <summary>
         /// The next index to read, or -1 once there is nothing left to read.
         /// </summary>
         int _index;

         IOcrPage _currentT;

         public OcrPageCollectionEnumerator(OcrPageCollection collection)
         {
            collection.CheckIfOk();
            _collection = collection;
            _current = _collection._list;
            // An empty collection starts at -1, so the first MoveNext returns false.
            _index = _collection.Count > 0 ? 0 : -1;
         }

         #region IEnumerator Members

         object IEnumerator.Current
         {
            get
            {
               // The sentinel means MoveNext has not yet returned true, or has already returned
               // false.
               if (_current == _collection._list)
               {
                  if (_index == 0)
                     throw new InvalidOperationException();
                  else
                     throw new InvalidOperationException();
               }

               return _current;
            }
         }

         public virtual IOcrPage Current
         {
            get
            {
               // The sentinel means MoveNext has not yet returned true, or has already returned
               // false.
               if (_current == _collection._list)
               {
                  if (_index == 0)
                     throw new InvalidOperationException();
                  else
                     throw new InvalidOperationException();
               }

               IOcrPage currentT = _currentT;
               return currentT;
            }
         }

         public virtual bool MoveNext()
         {
            bool ret;
            // Once exhausted, the enumerator returns to the sentinel state so that Current throws
            // again.
            if(_index < 0)
            {
               _current = _collection._list;
               ret = false;
            }
            else
            {
               _current = _collection[_index];
               _currentT = _collection[_index];

               // After the last item the index becomes -1. For example, with 2 pages, MoveNext
               // returns true, true, then false.
               ++_index;
               if (_index == _collection.Count)
                  _index = -1;

               ret = true;
            }

            return ret;
         }

         /// <summary>
         /// Returns to the start state. An empty collection goes straight to the exhausted state.
         /// </summary>
         public virtual void Reset()
         {
            _index = _collection.Count == 0 ? -1 : 0;
            _current = _collection._list;
         }

         #endregion

         #region IDisposable Members

         protected virtual void Dispose(bool disposing)
         {
         }

         public void Dispose()
         {
            Dispose(true);
            GC.SuppressFinalize(this);
         }
         #endregion
      }
      #endregion
   }
}
