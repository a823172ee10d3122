using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using RalneVan;

namespace RalneVan.RemoteContent
{
	/// <summary>
	/// Defines an interface used to download remote content.
	/// </summary>
	public interface IContentManager
	{
		/// <summary>
		/// Asynchronously retrieves the remote content list.
		/// </summary>
		/// <returns>An ITask that can be used to monitor the operation's progress and result.</returns>
		ITask<IEnumerable<IContent>> RequestContentList();
	
		/// <summary>
		/// Gets the cached remote content list.
		/// </summary>
		/// <returns>A collection of IContent objects representing the content.</returns>
		IEnumerable <IContent> GetContentList();
	
		/// <summary>
		/// Get remote content information for a given content identifier.
		/// </summary>
		/// <param name='identifier'>
		/// The identifier of content to retrieve.
		/// </param>
		IContent GetContentById (string identifier);
	}
}
