/*
 * Hosts EwImagesItem tiles in the ImagesList control, keeps them in step with an incoming
 * EwSysImageData array, loads their previews on a BackgroundWorker and reorders selected tiles.
 * SetImages and ReloadImages leave tiles not loaded and call BackgroundLoad, which queues those
 * tiles and runs one worker at a time; the completion handler starts retry passes while any load
 * failed, up to a fixed number of passes. Moves swap tiles in a copy of the item list and hand it
 * to EwImagesHelper to recompute positions. MoveToEnd and MoveToBegin repeat single steps until
 * nothing moves, and selection changes are forwarded as the SelectionChanged event.
 */
namespace EasyWeb.Client.EwImages
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;

    using Tortadex.Application;

    using EasyWeb.Shared.EwImages;

    public partial class EwImagesList: UserControl, IComponentConnector
    {
        /// <summary>
        /// Set by the worker when a pass had errors; read by the completion handler to decide
        /// whether to retry.
        /// </summary>
        private Boolean _DoNextLoad;
        /// <summary>
        /// Number of passes in the current load run; reset to zero by BackgroundLoad and after a
        /// pass without errors.
        /// </summary>
        private Int32 _LoadsCount;
        /// <summary>
        /// Non-null while a pass is running; both load entry points refuse to start another while
        /// it is set.
        /// </summary>
        private BackgroundWorker _WorkerLoadImages;

        public EwImagesList()
        {
            this.InitializeComponent();
        }

        ~EwImagesList()
        {
            _DoNextLoad = false;
            if (_WorkerLoadImages != null)
            {
                _WorkerLoadImages.CancelAsync();
                _WorkerLoadImages.Dispose();
                _WorkerLoadImages = null;
            }
        }

        /// <summary>
        /// Returns false without doing anything when a pass is already running; otherwise starts a
        /// fresh run with the pass count reset.
        /// </summary>
        public Boolean BackgroundLoad()
        {
            if (_WorkerLoadImages != null)
            {
                return false;
            }

            _LoadsCount = 0;
            return BackgroundLoadInternal();
        }

        private Boolean BackgroundLoadInternal()
        {
            if (_WorkerLoadImages != null)
            {
                return false;
            }

            // Limits a run: counts 0 to 5 start a pass and the worker increments the count, so at
            // most six passes run before this returns false.
            if (_LoadsCount > 5)
            {
                return false;
            }
                
            // Check if any image sourse is not loaded.
            List<EwImagesItem> lImages = new List<EwImagesItem>();
            foreach (EwImagesItem lItem in ImagesList.Items)
            {
                // Items still in the loading state are queued; failed ones (false) are queued
                // again on retry passes.
                if (lItem.IsImageLoaded == null || (_LoadsCount > 0 && lItem.IsImageLoaded == false))
                {
                    lImages.Add(lItem);
                }
            }

            // Nothing to load, so no worker is created and the pass count is left as it is.
            if (lImages.Count ==0)
            {
                return false;
            }

            // Start background worker.
            _WorkerLoadImages = new BackgroundWorker();
            _WorkerLoadImages.WorkerSupportsCancellation = true;
            _WorkerLoadImages.DoWork += WorkerLoadImagesDoWork;
            _WorkerLoadImages.RunWorkerCompleted += WorkerLoadImagesRunWorkerCompleted;
            // Cleared before the pass so a value from an earlier pass cannot trigger a retry.
            _DoNextLoad = false;
            // The queued list is handed to DoWork as e.Argument, and the worker iterates that list
            // rather than ImagesList.Items.
            _WorkerLoadImages.RunWorkerAsync(lImages);
            return true;
        }

        private void WorkerLoadImagesRunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            // The worker field is cleared before any retry, because BackgroundLoadInternal refuses
            // to start while it is set.
            if (_WorkerLoadImages != null)
            {
                _WorkerLoadImages.Dispose();
                _WorkerLoadImages = null;
                EwImagesHelper.ValidatePositions(ImagesList.Items);
            }
            if (_DoNextLoad)
            {
                // On a retry the count is above zero, so tiles whose flag is false are queued
                // again along with any still null.
                BackgroundLoadInternal();
            }
            else
            {
                // Example: a run whose first pass has no errors ends with count 1 and is reset
                // here to 0.
                _LoadsCount = 0;
            }
        }

        private void WorkerLoadImagesDoWork(Object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; the first pass of a run makes the count 1.
            _LoadsCount++;

            // Load all not loaded images.
            Int32 errorsCount = 0;
            List<EwImagesItem> lImages = e.Argument as List<EwImagesItem>;
            if (lImages != null)
            {
                foreach (EwImagesItem item in lImages)
                {
                    // Cancellation is checked between tiles, so a tile already loading finishes
                    // first.
                    if (((BackgroundWorker)sender).CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        try
                        {
                            // callInvoke true makes the tile set its flag through the Dispatcher,
                            // since this runs off the UI thread.
                            item.LoadImage(true);
                        }
                        catch (Exception ex)
                        {
                            Logger.Write(LogLevel.Error, Properties.Resources.Exception_EwImagesList_WorkerLoadImagesDoWork,ex);
                            // One failure is enough to request another pass; the failed tile is
                            // marked false so the retry pass picks it up.
                            errorsCount++;
                            item.SetImageLoaded(true, false);
                        }
                    }
                }
            }

            _DoNextLoad = errorsCount>0;
        }

        public void Clear()
        {
            ImagesList.Items.Clear();
        }

        public void SetImages(EwSysImageData[] aImages)
        {
            List<EwImagesItem> liItems = GetImages();
            Dictionary<Guid, EwImagesItem> lExistingsDic = new Dictionary<Guid, EwImagesItem>();
            foreach (EwImagesItem liItem in liItems)
            {
                // Dictionary.Add throws if two existing tiles share an image Id.
                lExistingsDic.Add(liItem.GuidImage, liItem);
            }

            List<EwSysImageData> aImagesList = new List<EwSysImageData>();
            aImagesList.AddRange(aImages);

            List<EwSysImageData> aImagesNotExistends = new List<EwSysImageData>();
            // Matched tiles are reused and removed from the dictionary, so whatever stays in it
            // afterwards has no counterpart in the new array. Example: tiles for Ids A and B with
            // new data B and C leave A to remove and C to create.
            foreach (EwSysImageData lImage in aImagesList)
            {
                EwImagesItem liExisting;
                lExistingsDic.TryGetValue(lImage.Id, out liExisting);
                // With loadImmediately false a reused tile keeps its loaded state and current
                // image; only its data, position and texts are updated.
                if (liExisting != null)
                {
                    // Gets checd state as current it's.
                    liExisting.SetNewState(lImage, false);
                    lExistingsDic.Remove(lImage.Id);
                }
                else
                {
                    // An Id repeated in the new array finds no tile the second time, because the
                    // first match removed it, so it gets a new tile.
                    aImagesNotExistends.Add(lImage);
                }
            }
            
            // All this remains must be removed.
            foreach(EwImagesItem liItem in lExistingsDic.Values)
            {
                ImagesList.Items.Remove(liItem);
            }

            // All entries not existing is created.
            foreach (EwSysImageData lImage in aImagesNotExistends)
            {
                // Not load while defined.
                EwImagesItem lItem = new EwImagesItem(lImage, false);
                // New tiles keep IsImageLoaded null, so the background pass below queues them.
                ImagesList.Items.Add(lItem);
            }

            // Start background load of images.
            BackgroundLoad();
        }

        public void ReloadImages()
        {
            // Every tile is reset, loaded or not, so the following BackgroundLoad queues them all,
            // unless a pass is already running, in which case BackgroundLoad returns false.
            List<EwImagesItem> lImages = GetImages();
            foreach (EwImagesItem lItem in lImages)
            {
                // Not load while defined.
                lItem.SetImageNotLoaded();
            }

            // Start background load of images.
            BackgroundLoad();
        }

        public List<EwImagesItem> GetSelection()
        {
            List<EwImagesItem> result = new List<EwImagesItem>();
            if (ImagesList.SelectedItems != null)
            {
                foreach (EwImagesItem lItem in ImagesList.SelectedItems)
                {
                    result.Add(lItem);
                }
            }

            return result;
        }

        public List<EwImagesItem> GetImages()
        {
            if (ImagesList.Items == null)
            {
                return new List<EwImagesItem>();
            }
                
            // OfType skips any entry that is not an EwImagesItem.
            return ImagesList.Items.OfType<EwImagesItem>().ToList();
        }

        /// <summary>
        /// Moves the selected items to end. Returns true when there is any movement.
        /// </summary>
        public Boolean MoveToEnd()
        {
            Boolean result = false;
            Boolean moved;
            do
            {
                // Each call either moves the selection one step or returns false, and once a
                // selected tile reaches the last index MovePlus stops moving, so the loop ends.
                moved = MovePlus();
                if (moved)
                {
                    result = true;
                }
            } while (moved);

            return result;
        }

        /// <summary>
        /// Moves the plus one unit the position of selected items.
        /// </summary>
        public Boolean MovePlus()
        {
            Int32 plussed = 0;

            // Get the images on list.
            List<EwImagesItem> images = GetImages();
            
            // Get selected items.
            List<EwImagesItem> selection = GetSelection();
            EwImagesHelper.SortImages(selection);
            // Reversed so that, when the sort follows list order, the selected tile nearest the
            // end moves first and neighbouring selected tiles do not swap with each other.
            // Example: list A,B,C,D with B and C selected: C swaps with D giving A,B,D,C, then B
            // swaps with D giving A,D,B,C.
            selection.Reverse();

            Boolean testEnd = false;
            foreach (EwImagesItem lItem in selection)
            {
                // If any selected tile is already last, the whole block stays put, which keeps
                // selected tiles in their relative order; an empty selection moves nothing and
                // returns false.
                if (images.IndexOf(lItem) >= images.Count - 1)
                {
                    testEnd = true;
                    break;
                }
            }

            // Make the move.
            if (!testEnd)
            {
                foreach (EwImagesItem lItem in selection)
                {
                    Int32 index = images.IndexOf(lItem);
                    if (index < (images.Count-1))
                    {
                        EwImagesItem aux = images[index];
                        // Only the local list is reordered; ImagesList.Items keeps its order here.
                        images[index] = images[index + 1];
                        images[index + 1] = aux;
                        plussed++;
                    }
                }

                // Recalculate positions.
                if (plussed > 0)
                {
                    // The new order reaches the tiles through EwImagesHelper.SetListPositions on
                    // the reordered list, after which ValidatePositions runs over the control's
                    // items.
                    EwImagesHelper.SetListPositions(images);
                    EwImagesHelper.ValidatePositions(ImagesList.Items);
                }
            }

            return plussed > 0;
        }

        /// <summary>
        /// Moves the selected items to begin. Returns true when there is any movement.
        /// </summary>
        public Boolean MoveToBegin()
        {
            Boolean result = false;
            Boolean moved;
            do
            {
                // Mirrors MoveToEnd: repeats until a selected tile sits at index zero or nothing
                // is selected.
                moved = MoveMinus();
                if (moved)
                {
                    result = true;
                }
            } while (moved);

            return result;
        }

        /// <summary>
        /// Moves the minus one unit the position of selected items.
        /// </summary>
        public Boolean MoveMinus()
        {
            Int32 minussed = 0;
            // Get the images on list.
            List<EwImagesItem> images = GetImages();

            // Get selected items.
            List<EwImagesItem> selection = GetSelection();
            // Not reversed: moving toward the start, the selected tile nearest the start must move
            // first when the sort follows list order. Example: A,B,C,D with B and C selected gives
            // B,A,C,D, then B,C,A,D.
            EwImagesHelper.SortImages(selection);

            Boolean testEnd = false;
            foreach (EwImagesItem lItem in selection)
            {
                // A selected tile at index zero blocks the whole move.
                if (images.IndexOf(lItem) <= 0)
                {
                    testEnd = true;
                    break;
                }
            }

            // Make the move.
            if (!testEnd)
            {
                foreach (EwImagesItem lItem in selection)
                {
                    Int32 index = images.IndexOf(lItem);
                    if (index > 0)
                    {
                        EwImagesItem aux = images[index];
                        images[index] = images[index-1];
                        images[index-1] = aux;
                        minussed++;
                    }
                }

                // Recalculate positions.
                if (minussed > 0)
                {
                    EwImagesHelper.SetListPositions(images);
                    EwImagesHelper.ValidatePositions(ImagesList.Items);
                }
            }
            return minussed > 0;
        }
        
        /// <summary>
        /// Handles the event that signals that the Selected Item has changed.
        /// </summary>
        [Browsable(true)]
        [Category("EasyWeb")]
        public event SelectionChangedHandler SelectionChanged;

        /// <summary>
        /// Do the event that signals that the Selected Item has changed.
        /// </summary>
        private void DoSelectionChanged()
        {
            // Raised only when a handler is attached; handlers receive no arguments.
            if(SelectionChanged!=null)
            {
                SelectionChanged();
            }
        }

        /// <summary>
        /// Handles the event signaling the Selected Item has been changed.
        /// </summary>
        private void ImagesListSelectionChanged(Object sender, SelectionChangedEventArgs e)
        {
            // Forwards the list control's selection change without passing on the event args.
            DoSelectionChanged();
        }
    }
}
