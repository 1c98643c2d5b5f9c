/*
 * Saved game record holding a level number and an int-to-int map of hit counts, written and read
 * by SerializeData.
 */
namespace LoveBirds
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [Serializable]
    public class GameData
    {
        [XmlAttribute("LevelNumber")]
        public int LevelNumber { get; set; }

        [XmlAttribute("HitCount")]
        public Dictionary<int, int> HitCount { get; set; }
    }
}
