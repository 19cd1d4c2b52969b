/*
 * Typed ObjectBase wrapper that adopts an existing Java object and adds no methods.
 */
using UnityEngine;
using GalvaNor.Android.Base;

namespace GalvaNor.Android.io
{
    public class InputStream : ObjectBase
    {
        public InputStream(AndroidJavaObject obj) : base(obj)
        {
        }
    }
}
