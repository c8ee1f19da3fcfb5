using System;

namespace ID3renamer.Special
{
    /// <summary>
    /// Instance that holds the M3U playlist options informations.
    /// </summary>
    internal sealed class M3UPlaylistOptions
    {
        /// <summary>
        /// Gets the type of created playlist.
        /// </summary>
        public M3UPlaylistType Type
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the sorting mode of created playlist.
        /// </summary>
        public M3UPlaylistSort Sort
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the info if full paths has to be used for songs.
        /// </summary>
        public bool UseFullPath
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the type of playlist file.
        /// </summary>
        public bool M3U8
        {
            get;
            private set;
        }

        /// <summary>
        /// Initializes new instance of class <see cref="M3UPlaylistOptions"/>.
        /// </summary>
        /// <param name="sort">Sorting mode of the playlist.</param>
        /// <param name="type">Type of the playlist.</param>
        /// <param name="useFullPath">Specifies if the full path should be used.</param>
        /// <param name="m3u8">Specifies if the playlist will be generated in the m3u8 format.</param>
        public M3UPlaylistOptions(M3UPlaylistSort sort, M3UPlaylistType type, bool useFullPath, bool m3u8)
        {
            Type = type;
            Sort = sort;
            UseFullPath = useFullPath;
            M3U8 = m3u8;
        }
    }

    /// <summary>
    /// Instance that holds the information for individual item.
    /// </summary>
    internal sealed class M3UPlaylistItem
    {
        /// <summary>
        /// Initializes new instance <see cref="M3UPlaylistItem"/>.
        /// </summary>
        /// <param name="id">ID of the item.</param>
        /// <param name="title">Title of the item.</param>
        /// <param name="duration">Duration of the item.</param>
        /// <param name="fileName">Filename of the item.</param>
        public M3UPlaylistItem(string id, string title, TimeSpan duration, string fileName)
        {
            ID = id;
            Title = title;
            Duration = duration;
            FileName = fileName;
        }

        /// <summary>
        /// Gets the ID of the item.
        /// </summary>
        public string ID
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the title of the item.
        /// </summary>
        public string Title
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the duration of the item.
        /// </summary>
        public TimeSpan Duration
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the full path of the item's file.
        /// </summary>
        public string FileName
        {
            get;
            private set;
        }
    }

}
