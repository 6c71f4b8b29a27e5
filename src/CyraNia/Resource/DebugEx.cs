/*
 * Provides a static logging surface with overloads for messages, errors, warnings and exceptions,
 * each optionally tagged with a type name or a save-to-disk flag. Every method body is empty, so a
 * call has no effect beyond the caller evaluating its arguments.
 */
using System;
using JNDebugger;

namespace CyraNia.Resource
{
	public static class DebugEx
	{
		public static void Log(object msg)
		{
		}

		public static void Log(object msg, string typeName)
		{
		}

		public static void Log(object msg, bool saveToDisk)
		{
		}

		public static void Log(object msg, string typeName, bool saveToDisk)
		{
		}

		/// <summary>
		/// LogError(object) and LogError(string) both exist, so a string argument binds to the
		/// string overload; either way nothing happens.
		/// </summary>
		public static void LogError(object msg)
		{
		}
        /// <summary>
        /// LogError
        /// </summary>
        /// <param name="msg">string</param>
		public static void LogError(string msg)
		{
		}
        /// <summary>
        /// 使用 LogWarning
        /// </summary>
        /// <param name="msg">string</param>
        public static void LogWarning(string msg)
        {
        }
		public static void LogError(object msg, string typeName)
		{
		}

		public static void LogError(object msg, bool saveToDisk)
		{
		}

		public static void LogError(object msg, string typeName, bool saveToDisk)
		{
		}


		public static void LogException(Exception e)
		{
		}

		public static void LogException(Exception e, string typeName)
		{
		}

		public static void LogException(Exception e, bool saveToDisk)
		{
		}

		public static void LogException(Exception e, string typeName, bool saveToDisk)
		{
		}
	}
}
