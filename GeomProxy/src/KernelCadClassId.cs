namespace GeomProxy
{
  public enum KernelCadClassId
  {
    eC3DSectionId,
    eCSectSORId,
    eMeshSectBaseId,
    ePointArraySectionId,
    eLabel3DId,
    eSegmentStripSectionId,
    eViewPointId,
    eSceneItem,
    eLineSectionId,
    eOverlayId,
    eMeasurementId,
    eSectionOccId,
    eBRepTextSectionId,
    eBRepCharSectionId,
    eSmartLabelId,
    /// <summary>
    /// Equals the count of preceding ids, 0 through 14, so it bounds arrays indexed by class id.
    /// </summary>
    __MaxId = 15,
  }
}
