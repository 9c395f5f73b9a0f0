/*
 * Wraps DataContractJsonSerializer to turn objects into UTF-8 JSON strings and back. Each call
 * builds its own serializer and stream unless a serializer is passed in. The known-type arrays
 * tell the serializer which treeNode subclasses may appear behind base-typed references.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Runtime.Serialization.Json;

using jalleLio;

namespace x_commonFENNORIO
{
    public static class clsJson
    {
       /// <summary>
       /// The serializer is built for the static type T, so if obj's runtime type is a subclass,
       /// that subclass must be listed in types.
       /// </summary>
       public static string SerializeToString<T>(T obj, Type[] types)
        {
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T), types);

            MemoryStream memoryStream = new MemoryStream();

            serializer.WriteObject(memoryStream, obj);
            return Encoding.UTF8.GetString(memoryStream.ToArray());
        }

        /// <summary>
        /// Same steps and result as SerializeToString.
        /// </summary>
        public static string Serialize<T>(T obj, Type[] types)
        {
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T), types);

            MemoryStream memoryStream = new MemoryStream();

            serializer.WriteObject(memoryStream, obj);
            return Encoding.UTF8.GetString(memoryStream.ToArray());
        }

        public static string Serialize<T>(T obj)
        {
            // The serializer is built for List<treeNode> whatever T is, so obj has to be such a
            // list. The three known types cover the fleet, group and unit nodes in it.
            Type[] knownTypes = new Type[] { typeof(treeFleet), typeof(treeGroup), typeof(treeUnit) };

            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(List<treeNode>), knownTypes);

            MemoryStream memoryStream = new MemoryStream();

            serializer.WriteObject(memoryStream, obj);
            return Encoding.UTF8.GetString(memoryStream.ToArray());
        }

        /// <summary>
        /// Lets a caller reuse one configured serializer, whose root type must fit obj.
        /// </summary>
        public static string Serialize<T>(DataContractJsonSerializer serializer, T obj)
        {
            MemoryStream memoryStream = new MemoryStream();

            serializer.WriteObject(memoryStream, obj);
            return Encoding.UTF8.GetString(memoryStream.ToArray());
        }

        /// <summary>
        /// Reads a JSON string literal, so the input must include its quotes: the JSON text "abc"
        /// with quotes gives abc without them.
        /// </summary>
        public static string ToStringFromWeb(string json)
        {
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(string));
            return serializer.ReadObject(new MemoryStream(Encoding.UTF8.GetBytes(json))) as string;

        }

        public static object DeserializeStructure(string json)
        {
            // Adds the metadata and structure types to the node types so both members can be read.
            // Data-contract reading runs no constructors, so the counting constructor of
            // transferStructure is skipped and the metadata comes from the JSON.
            Type[] knownTypes = new Type[] { typeof(SessionServerMetaData), typeof(transferStructure), typeof(treeFleet), typeof(treeGroup), typeof(treeUnit) };

            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(transferStructure), knownTypes);

            return serializer.ReadObject(new MemoryStream(Encoding.UTF8.GetBytes(json))) as transferStructure;
        }

        public static object Deserialize(string json, DataContractJsonSerializer serializer)
        {
            return serializer.ReadObject(new MemoryStream(Encoding.UTF8.GetBytes(json)));
        }

        /// <summary>
        /// Returns object, so the caller must cast; types lists the subclasses that may appear in
        /// the payload.
        /// </summary>
        public static object Deserialize<T>(string json, params Type[] types)
        {
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T), types);
            return serializer.ReadObject(new MemoryStream(Encoding.UTF8.GetBytes(json)));
        }

        public static T Deserialize<T>(string json)
        {
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T));
            // No known types are given, so a payload carrying subclasses of T needs the params
            // overload.
            return (T) serializer.ReadObject(new MemoryStream(Encoding.UTF8.GetBytes(json)));
        }
    }
}
