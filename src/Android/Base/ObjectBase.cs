/*
 * Base for wrappers that hold one AndroidJavaObject, either built here from a class path and
 * constructor arguments or adopted as given, and exposed through GetObject.
 */
using System;
using UnityEngine;

namespace GalvaNor.Android.Base
{
    public class ObjectBase
    {
        private AndroidJavaObject mObj = null;
        public ObjectBase(string classPath, params System.Object[] paramList)
        {
            mObj = new AndroidJavaObject(classPath, paramList);
        }

        public ObjectBase(AndroidJavaObject obj)
        {
            mObj = obj;
        }

        public AndroidJavaObject GetObject()
        {
            return mObj;
        }
    }
}
