using System;
using System.Runtime.Versioning;

using Foundation;
using ObjCRuntime;
using CoreGraphics;

namespace ObjCRuntime {
	static class Libraries {
		public static class __Internal {
			public static readonly IntPtr Handle = Dlfcn.dlopen ("/Library/MonoTouch/lib/libNativeMap.a", 0);
		}
	}
}
