using Pageflex.Scripting;


public class Samples
{

	public static void UseHiResImagePaths ()
	{
		// for each element in the document tree
		Element e = Application.CurrentDocument;
		while (e != null)
		{
			if (e is Image && e.IsVisible)
			{
				Image img = (Image)e;

				string resolved = img.SourceResolved;

				Application.Log ("Info: Old Source= " + resolved);

				// Images with no resolved source are logged but left unchanged.
				if (!string.IsNullOrEmpty (resolved))
				{

					// Point the image at the file of the same name in the HiRes subfolder

					string hiResDir = System.IO.Path.Combine (System.IO.Path.GetDirectoryName (resolved), "HiRes");

					// For example, C:\Art\logo.tif becomes C:\Art\HiRes\logo.tif; only the folder
					// changes, never the file name.
					img.Source = System.IO.Path.Combine (hiResDir, System.IO.Path.GetFileName (resolved));

					Application.Log ("Info: New Source= " + img.Source);
				}
			}
			// Advance in tree order; the loop ends when this returns null.
			e = e.NextElementInTree;
		}
	}
}
