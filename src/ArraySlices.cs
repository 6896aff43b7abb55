namespace PLM33PC
{
    using System;

    public static class ArraySlices
    {
        /// <summary>
        /// Slices to end.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source">The source.</param>
        /// <param name="start">The start.</param>
        /// <param name="end">The end.</param>
        /// <returns></returns>
        public static T[] SliceEnd<T>(this T[] source, Int32 start, Int32 end)
        {
            // Handles negative ends.
            if (end < 0)
            {
                // A negative end counts back from the array end, so length 10 and end -2 give 8.
                // The element at end itself is not copied.
                end = source.Length + end;
            }
            // An end below start makes len negative, and the allocation throws. A start + len past
            // the array end throws during the copy.
            Int32 len = end - start;

            // Return new array.
            T[] res = new T[len];
            for (Int32 i = 0; i < len; i++)
            {
                res[i] = source[i + start];
            }
            return res;
        }

        /// <summary>
        /// Slices the specified source.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source">The source.</param>
        /// <param name="start">The start.</param>
        /// <param name="length">The length.</param>
        /// <returns></returns>
        public static T[] Slice<T>(this T[] source, Int32 start, Int32 length)
        {
            // Handles negative ends.

            if (length < 0)
            {
                // A negative length yields an empty array instead of an error.
                length = 0;
            }

            // Return new array.
            T[] res = new T[length];
            for (Int32 i = 0; i < length; i++)
            {
                res[i] = source[i + start];
            }
            return res;
        }

        public static T[] Slice<T>(this T[] source, Int32 start)
        {
            // A start equal to the array length yields an empty array. A larger start makes len
            // negative, and the allocation throws.
            var len = source.Length - start;
            // Return new array.
            T[] res = new T[len];
            for (Int32 i = 0; i < len; i++)
            {
                res[i] = source[i + start];
            }
            return res;
        }


    }
}
