using System.Linq;

namespace PowerPointReaderLibrary
{
  /// <summary>
  /// Class to read the audio/video/image relationship id
  /// </summary>
  public class MediaAudioVideoRelationship
  {
    /// <summary>
    /// The type of multimedia file
    /// </summary>
    public enum TypeofMedia { Video = 0, Audio = 1, Image = 2 }

    /// <summary>
    /// The type of media in the document
    /// </summary>
    public TypeofMedia MediaType { get; set; }

    /// <summary>
    /// An external ID that is always to huge a number to be just a stream index, so it must be external.  This is reall the Relationship ID that we need to retrieve to retrieve the path in the
    /// relationships document which gives us the path that we need to load the file from the zip.
    /// </summary>
    public string MediaID { get; set; }

    /// <summary>
    /// The local path to the media file.
    /// </summary>
    public string LocalPath { get; set; }
  }
}
