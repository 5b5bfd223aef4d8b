/*
 * Builds a context menu with one Pick Playlist item whose submenu lists the given playlists and
 * published playlists, and reports the chosen one through OnPickPlaylistActivated. LoadPlaylists
 * fills that submenu in a fixed order and uses addPlaylists to mirror nested playlist trees. Each
 * entry is a CustomMenuItem holding its DocPlaylist, which PickPlaylistMenuItem_Click reads back
 * from the sender. The loading rules match the pick half of ActionsContextMenu, with no upload
 * submenu.
 */
using System;
using System.Windows.Forms;
using NorvoRa.SerenadeLibrary;

namespace NorvoRa.SerenadeControl
{
    public class PlayPlaylistMenu : ContextMenu
    {
        #region Constructor

        public PlayPlaylistMenu()
        {
            InitializeComponent();
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Creates the single top-level item with no handler; only LoadPlaylists adds its
        /// sub-items.
        /// </summary>
        private void InitializeComponent()
        {
            this.pickPlaylistMenuItem = new CustomMenuItem();
            //
            // menu
            //
            this.MenuItems.AddRange(new MenuItem[] { this.pickPlaylistMenuItem });
            
            //pickPlaylistMenuItem
            //
            this.pickPlaylistMenuItem.Index = 0;
            this.pickPlaylistMenuItem.Text = "&Pick Playlist";
        }

        #region Public Methods
        /// <summary>
        /// Load existing playlists into context menu
        /// </summary>
        public void LoadPlaylists(DocPlaylistCollection playlists, DocPublishedPlaylistCollection publishedPlaylists)
        {
            this._playlists = playlists;
            // Clearing first makes repeated loads rebuild the list instead of appending to it.
            this.pickPlaylistMenuItem.MenuItems.Clear();

            // Populate the Playlist Sub-Menu
            CustomMenuItem itemPlaylist;

            foreach (DocPlaylist playlist in playlists)
            {
                // A non-empty "Cynolor DJ" folder is listed first, and the second loop skips it.
                if( playlist.Name == "Cynolor DJ" && playlist.Playlists.Count > 0 ) {
                    // Doubling "&" shows a name such as "R&B" as written instead of underlining
                    // the B as an access key.
                    itemPlaylist = new CustomMenuItem(playlist.Name.Replace("&", "&&"), new EventHandler(this.PickPlaylistMenuItem_Click));
                    itemPlaylist.ItemDocPlaylist = playlist;	
                    if (playlist.Playlists != null && playlist.Playlists.Count > 0)
                    {					
                        addPlaylists (playlist.Playlists, itemPlaylist, true);
                    }
                    this.pickPlaylistMenuItem.MenuItems.Add (itemPlaylist);
                }
            }

            // Published entries are grouped under a "Downloaded Playlists" container with no
            // handler of its own; each entry gets a new DocPlaylist with only Name, Shared = true
            // and SirenPlaylistID set.
            if (publishedPlaylists.Count > 0)
            {
                CustomMenuItem mnuDownloaded = new CustomMenuItem();
                mnuDownloaded.Text = "Downloaded Playlists";

                foreach (DocPublishedPlaylist published in publishedPlaylists)
                {
                    itemPlaylist = new CustomMenuItem(published.Name.Replace("&", "&&"), new EventHandler(this.PickPlaylistMenuItem_Click));
                    DocPlaylist docPlay = new DocPlaylist();
                    docPlay.Name = published.Name;
                    docPlay.Shared = true;
                    docPlay.SirenPlaylistID = published.SirenPlaylistID;
                    itemPlaylist.ItemDocPlaylist = docPlay;	
                    mnuDownloaded.MenuItems.Add(itemPlaylist);

                }

                this.pickPlaylistMenuItem.MenuItems.Add(mnuDownloaded);
            }

            // Add a seperator
            MenuItem  mnuSep = new MenuItem();
            // When there is no first-pass folder and nothing was published, this separator becomes
            // the submenu's first entry.
            mnuSep.Text = "-";
            this.pickPlaylistMenuItem.MenuItems.Add (mnuSep);

            foreach (DocPlaylist playlist in playlists)
            {
                // An empty folder with the first-pass name fails this test and falls through to
                // the filter below.
                if( playlist.Name == "Cynolor DJ" && playlist.Playlists.Count > 0 ) {
                        // handled above
                }else if( playlist.Name != "Movies" && playlist.Name != "Music" && !playlist.IsMaster && !playlist.IsMusic)
                {
                    // Playlists named "Movies" or "Music" and master or music playlists are left
                    // out; smart playlists are included here.
                    itemPlaylist = new CustomMenuItem(playlist.Name.Replace("&", "&&"), new EventHandler(this.PickPlaylistMenuItem_Click));
                    itemPlaylist.ItemDocPlaylist = playlist;	
                    if (playlist.Playlists != null && playlist.Playlists.Count > 0)
                    {					
                        addPlaylists (playlist.Playlists, itemPlaylist, true);
                    }
                    this.pickPlaylistMenuItem.MenuItems.Add (itemPlaylist);
                }
            }

            // Disable Playlists menu if there are no playlists; the separator is always there
            this.pickPlaylistMenuItem.Enabled = this.pickPlaylistMenuItem.MenuItems.Count > 1;
            // Example: when no playlist passes either filter and nothing was published, the
            // submenu holds only the separator, a count of 1, so the item is disabled; Visible is
            // then toggled off and on and ends shown.
            this.pickPlaylistMenuItem.Visible = false;
            this.pickPlaylistMenuItem.Visible = true;
        }

        /// <summary>
        /// Recursively adds the nested playlists as sub-items of the given menu item.
        /// </summary>
        /// <param name="playlists"></param>
        /// <param name="mnuItem"></param>
        /// <param name="pickPlaylist"></param>
        public void addPlaylists(DocPlaylistCollection playlists, CustomMenuItem mnuItem, bool pickPlaylist)
        {
            // Each child's sub-items are filled by the recursive call before the child is
            // attached, so a branch is complete when added; recursion ends at playlists with no
            // nested playlists. Every call in this class passes true.
            CustomMenuItem itemPlaylist = null;

            foreach (DocPlaylist insidePlaylist in playlists)					
            {
                if( pickPlaylist ) {
                    itemPlaylist  = new CustomMenuItem(insidePlaylist.Name.Replace("&", "&&"), new EventHandler(this.PickPlaylistMenuItem_Click));
                }
                itemPlaylist.ItemDocPlaylist  = insidePlaylist;	
                this.addPlaylists(insidePlaylist.Playlists, itemPlaylist, pickPlaylist);
                mnuItem.MenuItems.Add(itemPlaylist);
            }
        }

        #endregion

        #region Delegates
        /// <summary>
        /// A public delegate field: assigning it replaces any earlier subscriber, and while it is
        /// null a pick does nothing.
        /// </summary>
        public PickPlaylistActivatedEventHandler OnPickPlaylistActivated;
        #endregion

        protected void PickPlaylistMenuItem_Click(object sender, EventArgs e)
        {
            // The cast holds because only CustomMenuItem entries built in LoadPlaylists and
            // addPlaylists use this handler.
            CustomMenuItem item = (CustomMenuItem)sender;
            DocPlaylist playlist = item.ItemDocPlaylist;
            if( OnPickPlaylistActivated != null ) 
            {
                OnPickPlaylistActivated(playlist);
            }
        }
        #endregion

        #region Private Members
        private CustomMenuItem pickPlaylistMenuItem;
        private DocPlaylistCollection _playlists;
        #endregion
    }
}
