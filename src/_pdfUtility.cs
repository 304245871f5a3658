/*
 * Draws a signature image into a PDF table cell at layout time. The position passes through the
 * static Signature.x and Signature.y, which must be set before AddSignature runs.
 */
using iTextSharp.text.pdf;

class SignatureCell : IPdfPCellEvent {
    PdfWriter _writer;
    byte[] _signature;
    public SignatureCell (PdfWriter writer,byte[] signature) {
        _writer = writer;
        _signature = signature;
    }
    public void CellLayout (PdfPCell cell, iTextSharp.text.Rectangle position, PdfContentByte[] canvases) {
        // For a cell from 100 to 300, x is 150; the image sits 20 units below the cell top, scaled
        // to fit 80 by 60.
        Signature.x = position.Left + ((position.Right - position.Left) / 4);
        Signature.y = position.Top;
        Signature.AddSignature(_writer,_signature);   
    }
}

public static class Signature {
    public static float x;
    public static float y;
    public static void AddSignature(PdfWriter writer,byte[] signature)
    {
        PdfContentByte canvas = writer.DirectContent;
        canvas.SaveState();
        iTextSharp.text.Image img = iTextSharp.text.Image.GetInstance(signature);
        img.SetAbsolutePosition(x,y-20);

        img.ScaleToFit(80f,60f);
        canvas.AddImage(img);
        canvas.RestoreState();
    }
}
