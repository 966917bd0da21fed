/*
 * Loads tab-separated tables from Resources/Data on first request and keeps each in memory by row
 * id. Load matches the header row's names to public fields of the row class, converts each cell to
 * its field's type and files the row under its id field. LS reads the language table into a
 * key-to-text map. The manager classes each wrap lookups in one table.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Civil.Data.Card;

namespace HotelHero
{
    /// <summary>
    /// The game's data tables: tab-separated text in Resources/Data, the first row naming the fields of
    /// the row class, one row a line after it.
    /// </summary>
    public static class DATA
    {
        static readonly Dictionary<string, Type> rowTypes = new Dictionary<string, Type>
        {
            { "card", typeof(CardData) }, { "city", typeof(CityData) }, { "item", typeof(ItemVo) }, { "common", typeof(CommonValueData) },
        };
        static readonly Dictionary<string, Dictionary<int, object>> tables = new Dictionary<string, Dictionary<int, object>>();

        /// <summary>The row of that id in the table, or null.</summary>
        public static object GetItemInFileById(string file, int id)
        {
            // A table is read once; later lookups use the cached dictionary.
            if (!tables.TryGetValue(file, out var table)) tables[file] = table = Load(file);
            return table.TryGetValue(id, out var row) ? row : null;
        }

        static Dictionary<int, object> Load(string file)
        {
            // A file name with no entry in rowTypes throws here.
            var type = rowTypes[file];
            var lines = ReadTable(file);
            // A header name with no matching public field gives null here, and setting that cell
            // then fails.
            var fields = lines[0].Select(name => type.GetField(name)).ToArray();
            var table = new Dictionary<int, object>();
            foreach (var line in lines.Skip(1))
            {
                var row = Activator.CreateInstance(type);
                for (var i = 0; i < fields.Length; i++)
                    fields[i].SetValue(row, Convert.ChangeType(line[i], fields[i].FieldType, CultureInfo.InvariantCulture));
                // Rows with the same id overwrite each other, so the later line wins.
                table[(int)type.GetField("id").GetValue(row)] = row;
            }
            return table;
        }

        /// <summary>The table's lines, each split at its tabs.</summary>
        public static List<string[]> ReadTable(string file) => Resources.Load<TextAsset>("Data/" + file).text
            .Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l.Length > 0).Select(l => l.Split('\t')).ToList();
    }

    /// <summary>Texts in the player's language, from the table Data/language (key, text).</summary>
    public static class LS
    {
        static Dictionary<string, string> texts;

        public static string Str(string key)
        {
            texts = texts ?? DATA.ReadTable("language").Skip(1).ToDictionary(l => l[0], l => l[1]);
            // A key missing from the table gives back the key itself.
            return texts.TryGetValue(key, out var text) ? text : key;
        }
    }

    public class ItemVo
    {
        public int id, quality, type, atlasType, icon;
        public string name;
    }

    public class CityData
    {
        public int id, city_background_audio;
    }

    public class CommonValueData
    {
        public int id;
        public string value;
    }

    public class ItemDataMng
    {
        public ItemVo GetItemData(int id) => (ItemVo)DATA.GetItemInFileById("item", id);
    }

    public class CommonValueMng
    {
        /// <summary>
        /// An id not in the table gives null, and reading .value then throws.
        /// </summary>
        public string GetValue(int id) => ((CommonValueData)DATA.GetItemInFileById("common", id)).value;
    }

    public class CitySystemVo
    {
        public int CurrentCity;
    }
}
