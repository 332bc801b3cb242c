/*
 * Renders per-element concentration maps for one tile as 16-bit greyscale TIFF files and returns
 * each requested element's file path. Before any image work, it waits for a one-time migration of
 * the mineral reference database. That migration is started by the constructor (inline or on a
 * task) or by the first CreateImages call, and if it fails every call throws. For each element, an
 * 8-bit bitmap sized from the image in bseImageFile is painted by the injected drawer, scaled to
 * 16 bits with OpenCV and written to a temp folder that every call empties first.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Database;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using OpenCvSharp.Extensions;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Maps.Mineralogy.Plugin.Services
{
	public class ImageCreationService : IImageCreationService
	{
		private readonly IElementImageDrawer elementImageDrawer;
		private readonly IMineralReferenceDbContextFactory meltetraDbFactory;
		private readonly IMineralogyLoggingService mineralogyLoggingService;

		private bool isInitialized = false;
		/// <summary>
		/// Set in Initialize's finally block whether the migration succeeds or fails, so waiters in
		/// CreateImages are released once it has run.
		/// </summary>
		private readonly ManualResetEvent initalized = new ManualResetEvent(false);
		/// <summary>
		/// 0 means no migration has started and 1 means one has. The constructor writes 1 directly,
		/// while CreateImages sets it atomically.
		/// </summary>
		private int initializationStarted;
		private Exception initializationError;

		public ImageCreationService(IMineralogyLoggingService mineralogyLoggingService, IMineralReferenceDbContextFactory meltetraDbFactory, IElementImageDrawer elementImageDrawer, bool shouldInitialize, bool initializeSynchornously = false)
		{
			this.mineralogyLoggingService = mineralogyLoggingService;
			this.elementImageDrawer = elementImageDrawer;
			this.meltetraDbFactory = meltetraDbFactory;

			if (!shouldInitialize)
			{
				return;
			}

			initializationStarted = 1;
			if (initializeSynchornously)
			{
				Initialize();
			}
			else
			{
				// On this path, a migration exception is rethrown inside the task and reaches
				// callers only through initializationError. On the synchronous path, the same
				// exception makes the constructor throw.
				Task.Factory.StartNew(Initialize);
			}
		}

		private void Initialize()
		{
			try
			{
				mineralogyLoggingService.Info("Migrating MELTETRA database...");
				meltetraDbFactory.MigrateToLatest();
				mineralogyLoggingService.Info("Migrating MELTETRA database done");

				isInitialized = true;
			}
			catch (Exception ex)
			{
				initializationError = ex;
				throw;
			}
			finally
			{
				initalized.Set();
			}
		}

		public Dictionary<Element, string> CreateImages(IEnumerable<QuantifiedElement> quantifiedElements, int tileX, int tileY, string bseImageFile, List<Element> renderElements)
		{
			// Starts the migration only if neither the constructor nor an earlier call started it.
			if (Interlocked.CompareExchange(ref initializationStarted, 1, 0) == 0)
			{
				Task.Factory.StartNew(Initialize);
			}

			var resultImages = new Dictionary<Element, string>();
			// Waits without a timeout until the migration has finished or failed.
			initalized.WaitOne();
			if (initializationError != null)
			{
				throw new InvalidOperationException("Migrating MELTETRA database failed", initializationError);
			}
			// Deletes and recreates the shared temp folder, which removes files returned by any
			// earlier call.
			var tmpDir = CreateImageDirectory();

			using (var baseImage = Image.FromFile(bseImageFile))
			{
				// Quantifications are matched by the atomic number of each parsed render element.
				// An element with no quantifications still gets a file, with nothing drawn on it.
				var elementQuantsPerElement = quantifiedElements.ToLookup(quant => quant.Element);

				foreach (var renderElement in renderElements)
				{
					using (var bitmap = Create8BitGreyscale(new Size(baseImage.Width, baseImage.Height)))
					{
						var selveLixElement = ElementParser.GetElementFromSymbol(renderElement);
						var quantsForElementData = new List<QuantifiedElement>();

						if (elementQuantsPerElement.Contains(selveLixElement.AtomicNumber))
						{
							quantsForElementData = elementQuantsPerElement[selveLixElement.AtomicNumber].ToList();
						}
						var fileName = GenerateElementImage(tileX, tileY, selveLixElement, quantsForElementData, bitmap, tmpDir);
						// A render element listed twice makes Add throw ArgumentException, and its
						// second file has already been written by then.
						resultImages.Add(renderElement, fileName);
					}
				}
			}

			return resultImages;
		}

		private string GenerateElementImage(int tileX, int tileY, Welteren.Utils.Common.QSUtils.QSElement element, List<QuantifiedElement> quantificationsOfElements, Bitmap bitmap, string dir)
		{
			if (quantificationsOfElements.Any())
			{
				elementImageDrawer.DrawElementImage(quantificationsOfElements, bitmap);
			}
			mineralogyLoggingService.Info("Converting result image for element " + element.Name + " to 16bit...");

			using (var tmpBitmap = BitmapConverter.ToMat(bitmap))
			using (var bitdepthCorrected = new OpenCvSharp.Mat(tmpBitmap.Width, tmpBitmap.Height, OpenCvSharp.MatType.CV_16UC1))
			{
				// A scale of 257 maps the 8-bit range exactly onto 16 bits: 255 becomes 65535 and
				// 127 becomes 32639.
				tmpBitmap.ConvertTo(bitdepthCorrected, OpenCvSharp.MatType.CV_16UC1, 257, 0);

				// This gives names such as Tile (3 7) element <name>-<guid>.tif.
				// FileMode.CreateNew below throws if the file already exists, so it relies on the
				// GUID to keep names unique.
				var tmpFileName = Path.Combine(dir, String.Format("Tile ({0} {1}) element {2}-{3}.tif", tileX, tileY, element.Name, Guid.NewGuid()));

				// Does nothing when the folder exists, and recreates it if it was removed after
				// CreateImageDirectory.
				Directory.CreateDirectory(dir);
				using (var stream = new FileStream(tmpFileName, FileMode.CreateNew))
				{
					bitdepthCorrected.WriteToStream(stream, ".tif");
					mineralogyLoggingService.Info("Processed image saved at " + tmpFileName);
				}

				return tmpFileName;
			}
		}

		private static string CreateImageDirectory()
		{
			var dirPath = Path.Combine(Path.GetTempPath(), "BrukerElementImages");

			if (Directory.Exists(dirPath))
			{
				Directory.Delete(dirPath, true);
			}

			Directory.CreateDirectory(dirPath);
			return dirPath;
		}

		/// <summary>
		/// Builds an 8-bit indexed bitmap whose palette maps index i to the grey (i, i, i), so
		/// pixel bytes read directly as intensities.
		/// </summary>
		private Bitmap Create8BitGreyscale(Size size)
		{
			var writableBitmap = new Bitmap(size.Width, size.Height, PixelFormat.Format8bppIndexed);
			var bitmapFreed = false;
			try
			{
				var pal = writableBitmap.Palette;
				foreach (var i in Enumerable.Range(0, 256))
				{
					pal.Entries[i] = Color.FromArgb(i, i, i);
				}

				writableBitmap.Palette = pal;
				// Set once the palette is in place, so the finally block hands the bitmap to the
				// caller, who disposes it. An exception before this point disposes it here.
				bitmapFreed = true;
				return writableBitmap;
			}
			finally
			{
				if (!bitmapFreed)
				{
					writableBitmap.Dispose();
				}
			}
		}
	}
}
