/*
 * Describes one market field for XML serialization. The plain text properties are hidden from the
 * serializer and written through CDATA wrappers instead. The data sources go through an array
 * property because XmlSerializer cannot write an interface-typed collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Talrotro.FunctionBuilder.Common.Enumerations;

namespace Talrotro.FunctionBuilder.Common.Data
{
    [Serializable]
    public class BbMarketField
    {
        public MarketEnum Market { get; set; }

        public string Mnemonic { get; set; }

        [XmlIgnore]
        public string Description { get; set; }

        public XmlCDataSection DescriptionCData
        {
            // Each read builds a new CDATA node from the current text; on read back, only the
            // node's Value is kept.
            get => new XmlDocument().CreateCDataSection(Description);
            set => Description = value.Value;
        }

        [XmlIgnore]
        public string ExtendedDescription { get; set; }

        public XmlCDataSection ExtendedDescriptionCData
        {
            get => new XmlDocument().CreateCDataSection(ExtendedDescription);
            set => ExtendedDescription = value.Value;
        }

        [XmlIgnore]
        public IEnumerable<BbApiDataSource> DataSources
        {
            get => _dataSources.AsEnumerable();
            set => _dataSources = value.ToArray();
        }

        [XmlArray]
        public BbApiDataSource[] SerializableSources
        {
            get => DataSources.ToArray();
            set => DataSources = value;
        }

        /// <summary>
        /// Starts empty, so both source properties return an empty sequence rather than null until
        /// something is set.
        /// </summary>
        private BbApiDataSource[] _dataSources = new BbApiDataSource[0];
    }
}
