/*
 * Stores GameData with SharpSerializer as LoveBirds.xml in the application data folder and reads
 * it back. Save swallows every exception, so a failed write goes unnoticed. LoadData answers any
 * failure, such as a missing file, with a new GameData whose level is 0 and whose HitCount is
 * null.
 */
namespace LoveBirds
{
    using System;
    using System.IO;
    using Polenter.Serialization;

    internal class SerializeData
    {
        public void Save(GameData data)
        {
            try
            {
                var folderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create);
                var filepath = Path.Combine(folderPath, "LoveBirds.xml");
                var serializer = new SharpSerializer();
                serializer.Serialize(data, filepath);
            }
            catch (Exception)
            {
                // ignored
            }
        }

        public GameData LoadData()
        {
            try
            {
                // DoNotVerify returns the path even if the folder is absent; a missing file then
                // lands in the fallback below.
                var folderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.DoNotVerify);
                var filepath = Path.Combine(folderPath, "LoveBirds.xml");
                var deserializer = new SharpSerializer();
                return (GameData)deserializer.Deserialize(filepath);
            }
            catch (Exception)
            {
                return new GameData();
            }
        }
    }
}
