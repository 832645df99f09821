/*
 * Tree node holding an arbitrary object in Obj, its Type in Value and a file path; a new node
 * starts as an empty string of type string.
 */
using System;

namespace PowerPointReaderLibrary
{
    public class PPOpenXMLNode : PowerPointReaderLibrary.InkObjects.InkObjectBase
    {
        public Type Value { get; set; }
        public Object Obj { get; set; }

        public string FilePath { get; set; }

        public PPOpenXMLNode()
        {
            Obj = string.Empty;
            Value = typeof(string);
            FilePath = string.Empty;
        }
    }
}
