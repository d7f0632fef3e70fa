/// <summary>
/// Forwards SaveToPDF to FormBuilder.PXPrint and returns its bool result unchanged.
/// </summary>
internal static class PDFPrintWrapper
{
    internal static bool SaveToPDF(string xmlStream, string pdfFile)
    {
        return FormBuilder.PXPrint.SaveToPDF(xmlStream, pdfFile);
    }
}
