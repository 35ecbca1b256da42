public class DocActionsFitImage {

	public static void setImagesResize() {
		// Function to call the resizeImage function against all the images on the template.

		// Get an array of all the images on the current template.
		Pageflex.Scripting.Image[] imageChildren = Pageflex.Scripting.Application.CurrentDocument.Images;

		foreach (Pageflex.Scripting.Image imageChild in imageChildren) {

			// Ignore images that aren't editable in the Workbench.
			if (( imageChild.Source != "" ) && ( imageChild.Visible ) && ( imageChild.ParentElement is Pageflex.Scripting.AreaTemplate) && ( ((Pageflex.Scripting.AreaTemplate)imageChild.ParentElement).Name.ToLower() != "exempt" ) ) {
				// Call resizeImage to perform the auto-fitting.
				resizeImage(imageChild);
			}

		}

	}

	private static void resizeImage(Pageflex.Scripting.Image image_child) {
		// Code to detect that the image is covered, and to resize it to cover but not exceed its target.
		
		// Don't alter the image when its selection and editing are constrained.
		if(image_child.ConstrainSelectionAndEditing) {
			return;
		}
		
		
		// Get the parent and children's values that matter to resizing.
       	var parent = (Pageflex.Scripting.Shape)image_child.ParentElement;
       	var parent_width = parent.Width;
        var parent_height = parent.Height;
       	var child_width = image_child.Width;
        var child_height = image_child.Height;

        // Check if the image will overflow in Y or X axis. Calculate ratios so we know what to resize to.
        double height_ratio = (parent_height / child_height);
        double width_ratio = (parent_width / child_width);
        
        Pageflex.Scripting.Application.Log("hratio: " + height_ratio + "  wratio: " + width_ratio );

        // Resize the image, keeping the aspect ratio, and center image based on that resizing.
        if(height_ratio > width_ratio) {
        	// Image would overflow Y axis, so resize to parent's Y dimension and keep the aspect ratio.
        	var new_h = ( child_height * height_ratio );
        	var new_w = child_width/child_height*new_h;
        	image_child.Height = new_h;
        	image_child.Width = new_w;
        }
        else {
        	// Image would overflow X axis, so resize to parent's X dimension and keep the aspect ratio.
        	var new_w = ( child_width * width_ratio );
        	var new_h = child_height/child_width*new_w;
        	image_child.Width = new_w;
        	image_child.Height = new_h;
        }
        
        // Get the new width/height values to set a position.
        child_width = image_child.Width;
        child_height = image_child.Height;
        
        // Position the image so it covers properly in its X and Y axis.
        var zero = new Pageflex.Scripting.Measurement(0.0, Pageflex.Scripting.Measurement.Units.Points);
    	// A negative offset splits the overflow evenly on both sides. With a 100-high image in a
    	// 50-high parent, Y becomes -25.
    	image_child.X = (zero - ((( child_width - parent_width) / 2)));
    	image_child.Y = (zero - ((( child_height - parent_height ) / 2)));
	}

}
