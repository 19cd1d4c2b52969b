/*
 * Keeps an AndroidJavaClass for a Java class path and its path.
 */
using UnityEngine;

namespace GalvaNor.Android.Base{
	public class ClassBase
	{
		private AndroidJavaClass mCls = null;
		private string mPath = null;
		public ClassBase(string classPath)
		{
			if(null == mCls)
			{
				mCls = new AndroidJavaClass(classPath);
				mPath = classPath;
			}
		}

		public AndroidJavaClass GetClass()
		{
			return mCls;
		}

		/// <summary>
		/// Each call builds a new Java object through the class's no-argument constructor.
		/// </summary>
		public AndroidJavaObject GetInstance()
		{
			return new AndroidJavaObject(mPath);
		}
	}
}
