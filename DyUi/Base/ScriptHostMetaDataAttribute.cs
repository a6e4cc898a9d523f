/*
 * MEF metadata attribute, at most one per class, naming a script host and the file extension of
 * its scripts; ExecutionSubSystem filters hosts by Name and looks for script files with Extension.
 */
using System;
using System.ComponentModel.Composition;
using DyUi.Base.Interfaces;

namespace DyUi.Base
{
    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class ScriptHostMetaDataAttribute : Attribute, IScriptHostMetaData
    {
        public ScriptHostMetaDataAttribute()
        {
        }

        public ScriptHostMetaDataAttribute(string name, string extension)
        {
            Name = name;
            Extension = extension;
        }

        public string Name { get; private set; }

        public string Extension { get; private set; }
    }
}
