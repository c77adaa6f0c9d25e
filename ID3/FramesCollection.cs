/*
 * Wraps a list of frames of one kind, so ID3v2 can offer adding and removing without giving out
 * the list. ID3v2.GetBytes reads Items to write the frames.
 */
using System.Collections.Generic;

namespace ID3
{
    public class FramesCollection<T> where T : Frame
    {
        private List<T> _Items = new List<T>();

        /// <summary>
        /// Internal, so only the library creates collections.
        /// </summary>
        internal FramesCollection()
        {
        }

        #region Properties
        /// <summary>
        /// A new array each time, so the collection can be changed while it is enumerated.
        /// </summary>
        public T[] Items
        {
            get { return _Items.ToArray(); }
        }

        public int Count
        {
            get { return _Items.Count; }
        }
        #endregion

        #region Methods
        public void Add(T Frame)
        {
            _Items.Add(Frame);
        }

        public void Remove(T Frame)
        {
            // Removes the first equal entry; an absent frame leaves the list unchanged.
            _Items.Remove(Frame);
        }

        public void RemoveAt(int Index)
        {
            _Items.RemoveAt(Index);
        }

        public void Clear()
        {
            _Items.Clear();
        }
        #endregion
    }
}
