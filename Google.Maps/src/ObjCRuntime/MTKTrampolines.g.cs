using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Runtime.Versioning;

using Foundation;
using ObjCRuntime;
using CoreGraphics;

namespace ObjCRuntime {
	static partial class Trampolines {
		[DllImport ("/usr/lib/libobjc.dylib", EntryPoint="_Block_copy")]
		static extern IntPtr _Block_copy (IntPtr p0);

		[DllImport ("/usr/lib/libobjc.dylib", EntryPoint="_Block_release")]
		static extern void _Block_release (IntPtr p0);

		internal static class SDPanoramaCallback {
			internal static readonly DPanoramaCallback Handler = Invoke;

			[MonoPInvokeCallback (typeof (DPanoramaCallback))]
			unsafe static void Invoke (IntPtr block, IntPtr arg0, IntPtr arg1)
			{
				var descriptor = (BlockLiteral *) block;
				var del = (Google.Maps.Panorama.Callback) (descriptor->Target);
				if (del == null)
					return;

				
				del (Runtime.GetNSObject<Google.Maps.Panorama> (arg0), Runtime.GetNSObject<Foundation.NSError> (arg1));
			}
		}

		internal sealed class NIDPanoramaCallback {
			IntPtr blockPtr;
			DPanoramaCallback invoker;

			[Preserve (Conditional = true)]
			public unsafe NIDPanoramaCallback (BlockLiteral *block)
			{
				if (block->Hdr.IsManagedBlock){
					blockPtr = _Block_copy ((IntPtr) block);
					GC.SuppressFinalize (this);
				} else {
					invoker = SDPanoramaCallback.Handler;
					block->Target = (IntPtr) GCHandle.Alloc (this);
					blockPtr = (IntPtr) block;
				}
			}

			[Preserve (Conditional = true)]
			void Invoke (Google.Maps.Panorama arg0, Foundation.NSError arg1)
			{
				Google.Maps.Panorama._Handler (
					(IntPtr) this.blockPtr,
					arg0 == null ? IntPtr.Zero : arg0.Handle, arg1 == null ? IntPtr.Zero : arg1.Handle);
			}
		}

		internal static class SDReverseGeocodeCallback {
			internal static readonly DReverseGeocodeCallback Handler = Invoke;

			[MonoPInvokeCallback (typeof (DReverseGeocodeCallback))]
			unsafe static void Invoke (IntPtr block, IntPtr arg0, IntPtr arg1)
			{
				var descriptor = (BlockLiteral *) block;
				var del = (Google.Maps.ReverseGeocode.Callback) (descriptor->Target);
				if (del == null)
					return;

				
				del (Runtime.GetNSObject<Google.Maps.ReverseGeocodeResponse> (arg0), Runtime.GetNSObject<Foundation.NSError> (arg1));
			}
		}

		internal sealed class NIDReverseGeocodeCallback {
			IntPtr blockPtr;
			DReverseGeocodeCallback invoker;

			[Preserve (Conditional = true)]
			public unsafe NIDReverseGeocodeCallback (BlockLiteral *block)
			{
				if (block->Hdr.IsManagedBlock){
					blockPtr = _Block_copy ((IntPtr) block);
					GC.SuppressFinalize (this);
				} else {
					invoker = SDReverseGeocodeCallback.Handler;
					block->Target = (IntPtr) GCHandle.Alloc (this);
					blockPtr = (IntPtr) block;
				}
			}

			[Preserve (Conditional = true)]
			void Invoke (Google.Maps.ReverseGeocodeResponse arg0, Foundation.NSError arg1)
			{
				Google.Maps.ReverseGeocode._Handler (
					(IntPtr) this.blockPtr,
					arg0 == null ? IntPtr.Zero : arg0.Handle, arg1 == null ? IntPtr.Zero : arg1.Handle);
			}
		}

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		internal delegate void DPanoramaCallback (IntPtr p0, IntPtr p1, IntPtr p2);

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		internal delegate void DReverseGeocodeCallback (IntPtr p0, IntPtr p1, IntPtr p2);

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Google.Maps.TileUrlConstructorHandler))]
		internal delegate IntPtr DTileUrlConstructorHandler (IntPtr p0, nuint p1, nuint p2, nuint p3);

		internal static partial class SDTileUrlConstructorHandler {
			internal static readonly DTileUrlConstructorHandler Handler = Invoke;
		}

		internal sealed class NIDTileUrlConstructorHandler {
			IntPtr blockPtr;
			DTileUrlConstructorHandler invoker;

			[Preserve (Conditional = true)]
			public unsafe NIDTileUrlConstructorHandler (BlockLiteral *block)
			{
				if (block->Hdr.IsManagedBlock){
					blockPtr = _Block_copy ((IntPtr) block);
					GC.SuppressFinalize (this);
				} else {
					invoker = SDTileUrlConstructorHandler.Handler;
					block->Target = (IntPtr) GCHandle.Alloc (this);
					blockPtr = (IntPtr) block;
				}
			}
		}
	}
}
