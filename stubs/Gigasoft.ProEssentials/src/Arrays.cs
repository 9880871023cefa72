// Stand-in for the third-party chart library: growable property arrays of the annotation model.
using System.Collections.Generic;
using System.Drawing;
using Gigasoft.ProEssentials.Enums;

namespace Gigasoft.ProEssentials
{
    /// <summary>
    /// A list that grows when an index beyond its end is written; the gap is filled with default
    /// values. The size given to the constructor is only the initial capacity: a new array is empty.
    /// </summary>
    public class OneDimensionalArray<T>
    {
        private readonly List<T> mItems;

        public OneDimensionalArray(int capacity)
        {
            mItems = new List<T>(capacity < 0 ? 0 : capacity);
        }

        public int Count
        {
            get { return mItems.Count; }
        }

        public T this[int index]
        {
            get { return index < mItems.Count ? mItems[index] : default(T); }
            set
            {
                while (mItems.Count <= index)
                {
                    mItems.Add(default(T));
                }
                mItems[index] = value;
            }
        }

        public void Clear()
        {
            mItems.Clear();
        }
    }

    public class OneDimensionalDoubleArray : OneDimensionalArray<double>
    {
        public OneDimensionalDoubleArray(int capacity) : base(capacity) { }
    }

    public class OneDimensionalLineAnnotationTypeArray : OneDimensionalArray<LineAnnotationType>
    {
        public OneDimensionalLineAnnotationTypeArray(int capacity) : base(capacity) { }
    }

    public class OneDimensionalColorArray : OneDimensionalArray<Color>
    {
        public OneDimensionalColorArray(int capacity) : base(capacity) { }
    }

    public class OneDimensionalStringArray : OneDimensionalArray<string>
    {
        public OneDimensionalStringArray(int capacity) : base(capacity) { }
    }
}
