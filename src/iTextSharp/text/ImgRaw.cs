using System;
using System.util;
using iTextSharp.text.error_messages;

namespace iTextSharp.text {
	/**
	* An <CODE>ImgRaw</CODE> contains an image not encoded with any
	* filter.
	*/

	public class ImgRaw : Image {
    
	    /**
	     * Copy constructor of an Image
	     *
	     * @param image another Image object.
	     */

	    public ImgRaw(Image image) : base(image) {
	    }

    /**
     * Constructs a non encoded <CODE>Image</CODE>.
     * 
     * @param width the width of the image
     * @param height the height of the image
     * @param components 1,3 or 4 for GrayScale, RGB and CMYK
     * @param bpc bits per component. Must be 1,2,4 or 8
     * @param data the image data
     * @throws BadElementException on error
     */
    public ImgRaw(int width, int height, int components, int bpc, byte[] data) : base((Uri)null)  {
        // The scaled size starts equal to the raw pixel size, so a 100 by 50 image gets Top 50 and
        // Right 100.
        type = IMGRAW;
        scaledHeight = height;
        Top = scaledHeight;
        scaledWidth = width;
        Right = scaledWidth;
        // Only 1, 3 or 4 components are accepted. Any other count throws before colorspace, bpc or
        // data are stored.
        switch (components) {
            case 1:
            case 3:
            case 4:
                break;
            default:
                throw new BadElementException(MessageLocalization.GetComposedMessage("components.must.be.1.3.or.4"));
        }
        if (bpc != 1 && bpc != 2 && bpc != 4 && bpc != 8)
            throw new BadElementException(MessageLocalization.GetComposedMessage("bits.per.component.must.be.1.2.4.or.8"));
        // colorspace holds the component count itself, so 3 means three values per pixel.
        colorspace = components;
        this.bpc = bpc;
        rawData = data;
        // The plain size is taken last, after the bounds above are set.
        plainWidth = Width;
        plainHeight = Height;
    }
    }
}
