/*
 * Resolves writable paths under Unity's persistent data folder, which is read once in the
 * constructor and stored in a field for later calls.
 */
using System.IO;
using ActionStreetMap.Infrastructure.Diagnostic;
using ActionStreetMap.Infrastructure.IO;
using UnityEngine;

internal class ASMPathResolver : IPathResolver
{
	public ASMPathResolver()
	{
		_persistentDataPath = Application.persistentDataPath;
	}

	public string ResolveRW(string path)
	{
		// Path.Combine returns path as given when it is already rooted.
		path = Path.Combine(_persistentDataPath, path);
		return path;
	}

	public string Resolve(string path)
	{
		throw new System.NotImplementedException("ASMPathResolver::Resolve. Path resolver for this platform npt implemets!!");
	}

	private string _persistentDataPath;
}
