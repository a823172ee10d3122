using System.IO;
using UnityEngine;

namespace RalneVan.RemoteContent
{
	/// <summary>
	/// Defines a common interface to be used when working with content downloaded or cached locally.
	/// </summary>
	public interface IContent
	{
		/// <summary>
		/// Gets the identifier of the content.
		/// </summary>
		/// <value>
		/// The identifier.
		/// </value>
		string Identifier { get; }
		
		/// <summary>
		/// Starts asynchronous texture download.
		/// </summary>
		/// <returns>An IProgressTask that can be used to monitor the download progress and result.</returns>
		IProgressTask<Texture2D> DownloadAsTexture();

		/// <summary>
		/// Starts asynchronous text download.
		/// </summary>
		/// <returns>An IProgressTask that can be used to monitor the download progress and result.</returns>
		IProgressTask<StreamReader> DownloadAsText();

		/// <summary>
		/// Starts asynchronous bundle download.
		/// </summary>
		/// <returns>An IProgressTask that can be used to monitor the download progress and result.</returns>
		IProgressTask<AssetBundle> DownloadAsBundle();
		
		/// <summary>
		/// Asynchronously attempts to read a texture from the local content cache.
		/// </summary>
		/// <returns>An ITask that can be used to monitor the operation progress and result.</returns>
		ITask<Texture2D> ReadTextureFromCache();
		
		/// <summary>
		/// Asynchronously attempts to read text from local content cache.
		/// </summary>
		/// <returns>An ITask that can be used to monitor the operation progress and result.</returns>
		ITask<StreamReader> ReadTextFromCache();
	}
}
