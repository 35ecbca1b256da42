/*
 * Each test builds a Document of area templates holding one image each, sets it as
 * Application.CurrentDocument, runs DocActionsFitImage.setImagesResize or
 * Samples.UseHiResImagePaths, then checks the image fields. Place returns the image so a test can
 * flag it or read it back afterwards.
 */
using System.IO;
using Pageflex.Scripting;
using Xunit;

// One class: both actions run on the static current document.
public class DocumentActionsTests
{
	static Measurement Pt (double value) => new Measurement (value, Measurement.Units.Points);

	/// <summary>
	/// The area defaults to 200 by 100 points; the image's X and Y stay at the zero default.
	/// </summary>
	static Image Place (Document doc, string area, string source, double width, double height, double areaWidth = 200, double areaHeight = 100)
	{
		return doc.Add (new AreaTemplate { Name = area, Width = Pt (areaWidth), Height = Pt (areaHeight) })
			.Add (new Image { Source = source, Width = Pt (width), Height = Pt (height) });
	}

	/// <summary>
	/// The expected values scale by the larger area-to-image ratio, then centre: 50x50 in 200x100
	/// scales by 4 to 200x200, so x=(200-200)/2=0 and y=(100-200)/2=-50.
	/// </summary>
	[Theory]
	[InlineData (50, 50, 200, 100, 200, 200, 0, -50)]
	[InlineData (100, 50, 100, 100, 200, 100, -50, 0)]
	public void FitCoversTheAreaAndCentres (double width, double height, double areaWidth, double areaHeight, double newWidth, double newHeight, double x, double y)
	{
		var doc = new Document ();
		Image img = Place (doc, "Photo", "a.tif", width, height, areaWidth, areaHeight);
		Application.CurrentDocument = doc;

		DocActionsFitImage.setImagesResize ();

		Assert.Equal (new[] { newWidth, newHeight, x, y }, new[] { img.Width.Points, img.Height.Points, img.X.Points, img.Y.Points });
	}

	[Fact]
	public void FitLeavesExemptConstrainedHiddenAndEmptyImagesAlone ()
	{
		var doc = new Document ();
		Place (doc, "EXEMPT", "a.tif", 50, 50);
		Place (doc, "Photo", "a.tif", 50, 50).ConstrainSelectionAndEditing = true;
		Place (doc, "Photo", "a.tif", 50, 50).Visible = false;
		Place (doc, "Photo", "", 50, 50);
		Application.CurrentDocument = doc;

		DocActionsFitImage.setImagesResize ();

		Assert.All (doc.Images, img => Assert.Equal (50, img.Width.Points));
	}

	[Fact]
	public void HiResPointsVisibleImagesAtTheHiResFolder ()
	{
		var doc = new Document ();
		Image shown = Place (doc, "Photo", "art/logo.tif", 50, 50);
		Image hidden = Place (doc, "Photo", "art/logo.tif", 50, 50);
		hidden.Visible = false;
		Image empty = Place (doc, "Photo", "", 50, 50);
		Application.CurrentDocument = doc;

		Samples.UseHiResImagePaths ();

		// The expected path resolves against the working directory, with HiRes inserted before the
		// file name.
		Assert.Equal (Path.GetFullPath ("art/HiRes/logo.tif"), shown.Source);
		Assert.Equal ("art/logo.tif", hidden.Source);
		Assert.Equal ("", empty.Source);
	}
}
