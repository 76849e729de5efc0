// Stand-in for the Unity engine API: AndroidJavaObject / AndroidJavaClass. There is no Java virtual
// machine here, so creating one throws, as it fails off Android.
using System;

namespace UnityEngine
{
  public class AndroidJavaObject : IDisposable
  {
    public AndroidJavaObject(string className)
    {
      throw new InvalidOperationException("No Java virtual machine is available for '" + className + "'.");
    }

    public T Call<T>(string methodName, params object[] args) => throw new InvalidOperationException();
    public T Get<T>(string fieldName) => throw new InvalidOperationException();
    public T GetStatic<T>(string fieldName) => throw new InvalidOperationException();

    public void Dispose()
    {
    }
  }

  public class AndroidJavaClass : AndroidJavaObject
  {
    public AndroidJavaClass(string className) : base(className)
    {
    }
  }
}
