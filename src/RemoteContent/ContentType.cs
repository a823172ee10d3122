namespace RalneVan.RemoteContent
{
	/// <summary>
	/// An enumeration indicating the different types of content that can be part of a RemoteContent item.
	/// </summary>
	public enum ContentType
	{
		/// <summary>
		/// Unknown marks content whose kind does not match the other values.
		/// </summary>
		Text, Image, Binary, Unknown
	}
}
