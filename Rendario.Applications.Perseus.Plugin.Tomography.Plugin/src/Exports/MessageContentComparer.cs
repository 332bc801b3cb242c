/*
 * Decides whether protobuf messages of one type match, either singly through their Equals or as
 * two lists compared position by position.
 */
using System;
using System.Collections.Generic;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Exports
{
	public class MessageContentComparer<T> where T:IMessage<T>,IEquatable<T>
	{
		/// <summary>
		/// Lists of different lengths return false at once, and two empty lists return true.
		/// </summary>
		public bool Compare(List<T> oldList,List<T> newList)
		{
			if (newList.Count!=oldList.Count)
			{
				return false;
			}
			for (int i = 0; i < newList.Count; i++)
			{
				if (!Compare(newList[i],oldList[i]))
				{
					return false;
				}
			}
			return true;
		}

		public bool Compare(T oldArea, T newArea)
		{
			return newArea.Equals(oldArea);
		}
	}
}
