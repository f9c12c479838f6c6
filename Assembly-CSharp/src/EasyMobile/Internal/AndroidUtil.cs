/*
 * Helpers that call a static method of a named Java class from C#. One returns nothing; the other
 * converts the Java result to T.
 */
using UnityEngine;

namespace EasyMobile.Internal
{
    internal static class AndroidUtil
    {
        internal static void CallJavaStaticMethod(string className, string method, params object[] args)
        {
            // A no-argument Java instance is built only so CallStatic can reach its class, and the
            // using block disposes that wrapper afterwards.
            using (AndroidJavaObject javaObject = new AndroidJavaObject(className, new object[0]))
            {
                javaObject.CallStatic(method, args);
            }
        }

        internal static T CallJavaStaticMethod<T>(string className, string method, params object[] args)
        {
            using (AndroidJavaObject javaObject = new AndroidJavaObject(className, new object[0]))
            {
                return javaObject.CallStatic<T>(method, args);
            }
        }
    }
}
