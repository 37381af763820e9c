/*
 * Answers questions about radio model numbers by querying one XML document. That document is
 * decoded from modelinfo.lmx under an install path and shared by every instance through a static
 * field. Each instance also holds a product type, which is given directly, derived from a uuid, or
 * left as NONE. That type chooses which NAME entry describes a model and whether radio classes get
 * a PHOENIX_ prefix. Lookups find the element that has a MODEL child with the given number, read
 * attributes from it, and report missing entries as CCustomException codes built by
 * CDeviceInfo.HandleGeneralException. Initialize runs in every constructor because the lookup
 * methods read the shared document.
 */
using System;
using System.Xml;
using custom_exception;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace modelhandler {
    public sealed class CModelHandler {
        /// <summary>
        /// Static, so the first successful load serves all instances from then on; later
        /// constructors skip loading and ignore their installPath.
        /// </summary>
        private static XmlDocument mxmldcoMHXmlDoc = null;
        /// <summary>
        /// Stays NONE with the one-argument constructor, so GetModelInfo then looks for NAME
        /// entries whose type is "NONE".
        /// </summary>
        private ProductTypeEnum prdType = ProductTypeEnum.NONE;

        public ProductTypeEnum ProductType {
            get { return prdType; }
        }
        public enum ProductTypeEnum {
            NONE = 0x00,
            MATRIX = 0x01,
            PHOENIX = 0x02,
            GEMSTONE = 0x03,
            MALTA = 0x04,
            REUNION = 0x5
        }
        public enum RadioClassEnum {
            NONE = 0x00,
            PORTABLE = 0x01,
            MOBILE = 0x02,
            REPEATER = 0x03
        }

        /// <summary>
        /// GetModelInfo fills only ModelType, FreqType, PowerLevel, RepeaterType, PortableType and
        /// SubModelType; the other fields keep their defaults (NONE or null).
        /// </summary>
        public struct ModelInfoStruct {
            public ProductTypeEnum ProductType;
            public string RadioClass;
            public string RadioType;
            public string ModelType;
            public string SubModelType;
            public string RepeaterType;
            public string PortableType;
            public string ModelNumber;
            public string ProductName;
            public string FreqType;
            public string PowerLevel;
        }
        public CModelHandler(string installPath) {
            Initialize(installPath);
        }
        public CModelHandler(string installPath, ProductTypeEnum productType) {
            Initialize(installPath);
            prdType = productType;
        }
        /// <summary>
        /// GetProductType throws for an unknown uuid, so construction fails even though the shared
        /// document may already be loaded by then.
        /// </summary>
        public CModelHandler(string installPath, string uuid) {
            Initialize(installPath);
            prdType = GetProductType(uuid);
        }

        private void Initialize(string installPath) {
            try {
                if (mxmldcoMHXmlDoc == null) {
                    // The document becomes the shared one only once it has loaded, so after a
                    // failed load a later instance loads again.
                    XmlDocument xmlDoc = new XmlDocument();

                    CEncDecBase64 objclsEncdecBase64 = new CEncDecBase64();
                    if (null == objclsEncdecBase64) {
                        custom_exception.CCustomException oEx = new custom_exception.CCustomException(601u, this.GetType().ToString(), "CModelHandler", Environment.StackTrace.ToString(CultureInfo.InvariantCulture));
                        throw oEx;
                    }

                    // A missing file is reported as 0x430; being a CCustomException, it passes
                    // through the outer catch unchanged.
                    if (File.Exists(installPath + "\\modelinfo.lmx")) {
                        try {
                            string TextContent = String.Empty;
                            CEncDecBase64.OperationStatus enOperationStatus = CEncDecBase64.OperationStatus.SUCCESS;

                            // The file text goes through codec_operation with DECODE and the
                            // result is parsed as XML; any failure in reading, decoding or parsing
                            // becomes code 0x479.
                            objclsEncdecBase64.file_operation(installPath + "\\modelinfo.lmx", ref TextContent, false, CEncDecBase64.FileFormat.TEXT);
                            enOperationStatus = CEncDecBase64.codec_operation(CEncDecBase64.CodecOperation.DECODE, ref TextContent);

                            XmlTextReader objxmltxtrdr = new XmlTextReader(new StringReader(TextContent));
                            xmlDoc.Load(objxmltxtrdr);
                            mxmldcoMHXmlDoc = xmlDoc;
                        } catch {
                            custom_exception.CCustomException oEx = CDeviceInfo.HandleGeneralException(0x479, this.GetType().ToString(), "CDeviceInfo", System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                            throw oEx;
                        }

                    }
                    else {
                        custom_exception.CCustomException oEx = CDeviceInfo.HandleGeneralException(0x430, this.GetType().ToString(), "CDeviceInfo", System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                        throw oEx;
                    }
                }

            }
            catch (custom_exception.CCustomException cusEx) {
                throw cusEx;
            }
            catch (Exception Ex) {
                // Exceptions raised outside the inner try, such as while creating CEncDecBase64,
                // go to GeneralErrorHandling_L5 with 1042 instead of being rethrown here.
                CDeviceInfo.GeneralErrorHandling_L5(Ex, 1042u);
            }
        }

        /// <summary>
        /// Matches the uuid exactly and case-sensitively against fixed strings, with five of them
        /// mapping to GEMSTONE. Any other value, including null, throws 0x401. The document is not
        /// read.
        /// </summary>
        public ProductTypeEnum GetProductType(string uuid) {
            switch (uuid) {
                case "D105ADD323864E539B513A65076458D3":
                    return ProductTypeEnum.MATRIX;
                case "06CE7B7163C0456A845A6E13421F0AE4":
                    return ProductTypeEnum.PHOENIX;
                case "0C78E1B906C54D3A8F264CE5C4F0B9DF":
                case "0571AFE244664F999A96B020E82DC69C":
                case "0C0D6EE58204FBDEBB8860C631AB465A":
                case "C4FC39D8DEF24B779D1CB719AF26A269":
                case "C52A3D4953FE469D8E11F05B143E8C56":
                    return ProductTypeEnum.GEMSTONE;
                case "9F6C2442C375421981A8987115FC9ADE":
                    return ProductTypeEnum.MALTA;
                case "106F58B631044D63B41F0C0D7720758D":
                    return ProductTypeEnum.REUNION;
                default:
                    custom_exception.CCustomException oEx = CDeviceInfo.HandleGeneralException(0x401, this.GetType().ToString(), "GetProductType", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                    throw oEx;
            }
        }

        /// <summary>
        /// Despite the parameter name, the value written to radioType is a radio class:
        /// ValidateModel turns the model number into a model type, and GetRadioClass maps that type
        /// to its class, possibly with the PHOENIX_ prefix.
        /// </summary>
        public void GetRadioType(string modelNum, ref string radioType) {
            try {
                string modelType = string.Empty;
                string freqType = string.Empty;
                string powerLevel = string.Empty;

                //Get the modeltype using model number
                if (!ValidateModel(modelNum, out modelType, out freqType, out powerLevel)) {
                    custom_exception.CCustomException oEx = CDeviceInfo.HandleGeneralException(0x402, this.GetType().ToString(), "GetRadioType", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                    throw oEx;
                }

                GetRadioClass(modelType, out radioType);
            }
           catch (custom_exception.CCustomException cusEx) {
               throw cusEx;
           } catch (System.Exception Ex) {
               // Non-custom exceptions go to GeneralErrorHandling_L5 without the extra code that
               // Initialize and GetProductName pass.
               CDeviceInfo.GeneralErrorHandling_L5(Ex);
           }
        }

        public void GetProductName(string modelNumber, string region, ref string productName) {
            try {
                productName = string.Empty;
                bool modelFound = false;
                string xpathExpression = "//*[MODEL='" + modelNumber + "']/" + region;

                XmlNode modelNode = mxmldcoMHXmlDoc.SelectSingleNode(xpathExpression);

                if (modelNode != null) {
                    modelFound = true;
                    // A matched element without a Product attribute raises NullReferenceException
                    // here, which lands in the general catch with 1134; productName keeps the
                    // empty string set above unless that handler throws.
                    productName = modelNode.Attributes["Product"].Value;
                }

                // No element for this model and region gives code 0x423.
                if (modelFound == false) {
                    custom_exception.CCustomException oEx = CDeviceInfo.HandleGeneralException(0x423, this.GetType().ToString(), "GetProductName", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                    throw oEx;
                }
            } catch (custom_exception.CCustomException cusEx) {
                throw cusEx;
            } catch (Exception Ex) {
                CDeviceInfo.GeneralErrorHandling_L5(Ex, 1134u);
            }
        }
        
        /// <summary>
        /// The shorter overloads pass throwaway variables for the outputs they omit, and every one
        /// ends in the seven-output version.
        /// </summary>
        public bool ValidateModel(string modelNumber, out string modelType, out string freqType,
                                              out string powerLevel) {
            string dummyRepeaterType = String.Empty;
            string dummyPortableType = String.Empty;

            return ValidateModel(modelNumber, out modelType, out freqType, out powerLevel,
                                                              out dummyRepeaterType, out dummyPortableType);
        }

        public bool ValidateModel(string modelNumber, out string modelType, out string freqType,
                                              out string powerLevel, out string repeaterType) {
            string dummyPortableType = String.Empty;

            return ValidateModel(modelNumber, out modelType, out freqType, out powerLevel,
                                                                    out repeaterType, out dummyPortableType);
        }

        public bool ValidateModel(string modelNumber, out string modelType, out string freqType,
                                              out string powerLevel, out string repeaterType, out string portableType) {
            string subModelType;
            return ValidateModel(modelNumber, out modelType, out freqType, out powerLevel,
                                                                    out repeaterType, out portableType, out subModelType);
        }

        /// <summary>
        /// Returns true whenever GetModelInfo returns. An unknown model or a missing NAME/SUBNAME
        /// entry shows up as an exception, not as false.
        /// </summary>
        public bool ValidateModel(string modelNumber, out string modelType, out string freqType,
                                  out string powerLevel, out string repeaterType, out string portableType,
                                  out string subModel) {

            ModelInfoStruct oModelInfo = GetModelInfo(modelNumber);

            modelType = oModelInfo.ModelType;
            freqType = oModelInfo.FreqType;
            powerLevel = oModelInfo.PowerLevel;
            repeaterType = oModelInfo.RepeaterType;
            portableType = oModelInfo.PortableType;
            subModel = oModelInfo.SubModelType;
            return true;
        }

        /// <summary>
        /// Resolves a model number in three steps. First it finds the element with a matching MODEL
        /// child. Then it uses that element's name and this instance's product type to find the
        /// NAME entry that gives the model type. Last, it reads optional MODEL attributes, with
        /// fallbacks where they are absent.
        /// </summary>
        public ModelInfoStruct GetModelInfo(string modelNumber) {
            ModelInfoStruct oModelInfo = new ModelInfoStruct();

            oModelInfo.ModelType = String.Empty;
            oModelInfo.FreqType = String.Empty;
            oModelInfo.PowerLevel = String.Empty;
            oModelInfo.RepeaterType = String.Empty;
            oModelInfo.PortableType = String.Empty;
            oModelInfo.SubModelType = String.Empty;

            // SelectSingleNode returns the first match in document order, so if a number appears
            // under two elements the earlier one wins.
            string xpathExpression = "//*[MODEL='" + modelNumber + "']";
            XmlNode radioNode = mxmldcoMHXmlDoc.SelectSingleNode(xpathExpression);

            if (radioNode == null) {
                custom_exception.CCustomException oEx = CDeviceInfo.HandleGeneralException(0x402, this.GetType().ToString(), "GetRadioType", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                throw oEx;
            }

            XmlNode modelNode = radioNode["MODEL"];
            string subType;

            //Get the Modeltype
            xpathExpression = "//RADIO[@type='" + radioNode.Name + "']/NAME[@type='" + prdType.ToString("G") + "']";
            // For example, a model under a PORTABLE element with prdType PHOENIX queries
            // //RADIO[@type='PORTABLE']/NAME[@type='PHOENIX']; ToString("G") yields the enum
            // member name.
            XmlNode modelNameNode = mxmldcoMHXmlDoc.SelectSingleNode(xpathExpression);

            if (modelNameNode == null) {
                custom_exception.CCustomException oEx = CDeviceInfo.HandleGeneralException(0x402, this.GetType().ToString(), "GetRadioType", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                throw oEx;
            }

            // When the NAME entry has a HasSubtype attribute, its own text is not used. The model
            // type instead comes from the SUBNAME child whose Subtype matches the MODEL's Subtype,
            // or "STANDARD" when the MODEL has none. A missing SUBNAME is the same 0x402 error.
            if (modelNameNode.Attributes["HasSubtype"] != null) {
                if (modelNode.Attributes["Subtype"] == null)
                    subType = "STANDARD";
                else
                    subType = modelNode.Attributes["Subtype"].Value;

                xpathExpression = "./SUBNAME[@Subtype='" + subType + "']";
                modelNameNode = modelNameNode.SelectSingleNode(xpathExpression);

                if (modelNameNode == null) {
                    custom_exception.CCustomException oEx = CDeviceInfo.HandleGeneralException(0x402, this.GetType().ToString(), "GetRadioType", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                    throw oEx;
                }
            }

            // The model type set here also drives the Cypher and Neo fallbacks below.
            oModelInfo.ModelType = modelNameNode.InnerText;
            //Get the FreqType
            if (modelNode.Attributes["FreqType"] != null) {
                oModelInfo.FreqType = modelNode.Attributes["FreqType"].Value;
            }

            //Get the PowerLevel
            if (modelNode.Attributes["PowerLevel"] != null) {
                oModelInfo.PowerLevel = modelNode.Attributes["PowerLevel"].Value;
            }

            // Without a RepeaterType attribute, only a model type exactly equal to "Cypher"
            // (case-sensitive) yields RepeaterType "Cypher"; otherwise it stays empty.
            if (modelNode.Attributes["RepeaterType"] != null)
                oModelInfo.RepeaterType = modelNode.Attributes["RepeaterType"].Value;
            else if (oModelInfo.ModelType.Equals("Cypher"))
                oModelInfo.RepeaterType="Cypher";

            //Get the PortableType
            if (modelNode.Attributes["PortableType"] != null) {
                // Without a PortableType attribute, model types "Neo" and "NeoP" both yield "Neo";
                // any other type leaves it empty.
                oModelInfo.PortableType = modelNode.Attributes["PortableType"].Value;
            } else
            if (oModelInfo.ModelType.Equals("Neo") || oModelInfo.ModelType.Equals("NeoP"))
                    oModelInfo.PortableType = "Neo";

            //Get the SubModelType
            if (modelNode.Attributes["SubModel"] != null) {
                // SubModelType is never left empty: a missing SubModel attribute gives "STD".
                oModelInfo.SubModelType = modelNode.Attributes["SubModel"].Value;
            } else { oModelInfo.SubModelType = "STD"; }

            return oModelInfo;
        }

        /// <summary>
        /// Unlike GetModelInfo, this needs no RADIO/NAME entry and ignores the product type. Only
        /// the model's presence is required, and a missing Tuner_SubModel attribute gives an empty
        /// string.
        /// </summary>
        public string GetTunerSubModel(string modelNumber) {
            string subModelType = string.Empty;

            string xpathExpression = "//*[MODEL='" + modelNumber + "']";
            XmlNode radioNode = mxmldcoMHXmlDoc.SelectSingleNode(xpathExpression);

            if (radioNode == null) {
                custom_exception.CCustomException oEx = CDeviceInfo.HandleGeneralException(0x402, this.GetType().ToString(), "GetTunerSubModel", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                throw oEx;
            }

            XmlNode modelNode = radioNode["MODEL"];

            if (modelNode.Attributes["Tuner_SubModel"] != null) {
                subModelType = modelNode.Attributes["Tuner_SubModel"].Value;
            }

            return subModelType;
        }

        /// <summary>
        /// Same lookup as GetTunerSubModel but reads Tuner_SubFreqType: an absent attribute gives
        /// an empty string, an absent model throws 0x402.
        /// </summary>
        public string GetTunerSubFreqType(string modelNumber) {
            string subFreqType = string.Empty;

            string xpathExpression = "//*[MODEL='" + modelNumber + "']";
            XmlNode radioNode = mxmldcoMHXmlDoc.SelectSingleNode(xpathExpression);

            if (radioNode == null) {
                custom_exception.CCustomException oEx = CDeviceInfo.HandleGeneralException(0x402, this.GetType().ToString(), "GetTunerSubFreqType", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                throw oEx;
            }

            XmlNode modelNode = radioNode["MODEL"];

            if (modelNode.Attributes["Tuner_SubFreqType"] != null) {
                subFreqType = modelNode.Attributes["Tuner_SubFreqType"].Value;
            }

            return subFreqType;
        }

        /// <summary>
        /// Selects the MODEL element itself by its text instead of its parent, and reports a
        /// missing model as 0x4B9 rather than 0x402.
        /// </summary>
        public string GetRepeaterType(string modelNumber) {
            string repTypeModelFile = string.Empty;

            string xpathExpression = "//MODEL[.='" + modelNumber + "']";
            XmlNode modelNode = mxmldcoMHXmlDoc.DocumentElement.SelectSingleNode(xpathExpression);

            if (modelNode == null) {
                custom_exception.CCustomException oEx = CDeviceInfo.HandleGeneralException(0x4B9, this.GetType().ToString(), "GetRepeaterType", System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                throw oEx;
            }

            if (modelNode.Attributes["RepeaterType"] != null) {
                repTypeModelFile = modelNode.Attributes["RepeaterType"].Value;
            } else
            {
                //Get 'parent' element name
                XmlNode parentModelNode = modelNode.ParentNode;
                // This fallback differs from GetModelInfo's: "Cypher" comes from the MODEL's
                // parent element being named Cypher, not from the model type text.
                if(parentModelNode.Name.Equals("Cypher"))
                    repTypeModelFile = "Cypher";
            }
            return repTypeModelFile;
        }

        /// <summary>
        /// If the model is missing, 0x4B9 is thrown and featureList is left null.
        /// </summary>
        public void GetCFSFeature(string modelNumber, out XmlNodeList featureList) {
            featureList = null;

            string xpathExpression = "//MODEL[.='" + modelNumber + "']";
            XmlNode modelNode = mxmldcoMHXmlDoc.DocumentElement.SelectSingleNode(xpathExpression);

            if (modelNode == null) {
                custom_exception.CCustomException oEx = CDeviceInfo.HandleGeneralException(0x4B9, this.GetType().ToString(), "GetRepeaterType", System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                throw oEx;
            }

            //All the CFS nodes are declared as children of the MODEL node's parent.
            featureList = modelNode.ParentNode.SelectNodes("./CFS");
        }

        /// <summary>
        /// Adjusts the six-output result. RepeaterType "Bandit" turns the model type into
        /// "Bandit_Cypher" and skips the PHOENIX rule. Otherwise, when sFlag is exactly "PHOENIX",
        /// a model type not already starting with PHOENIX in any letter case gets the PHOENIX_
        /// prefix, and freqType becomes "800/900". For example, "X" becomes "PHOENIX_X", while
        /// "Phoenix_X" and its freqType are left alone.
        /// </summary>
        public bool ValidateModel(string modelNumber, out string modelType, out string freqType,
            out string powerLevel, string sFlag) {
            string repeaterType = string.Empty;
            string portableType = string.Empty;

            bool returnStatus = ValidateModel(modelNumber, out modelType, out freqType, out powerLevel,
                out repeaterType, out portableType);
            if (returnStatus) {
                if (repeaterType == "Bandit") modelType = "Bandit_Cypher";
                else if (string.Compare(sFlag, "PHOENIX", StringComparison.Ordinal) == 0) {
                    if (!modelType.ToUpper(CultureInfo.InvariantCulture).StartsWith("PHOENIX", StringComparison.Ordinal)) {
                        modelType = "PHOENIX_" + modelType;
                        freqType = "800/900";
                    }
                }
            }

            return returnStatus;
        }

        /// <summary>
        /// Tries three lookups in order. If radioType names a CLASS element, it is its own class.
        /// If it is the NAME of a RADIO, the class is the type attribute of that RADIO's parent. If
        /// it is a SUBNAME under a RADIO's NAME, the class comes from that same RADIO's parent.
        /// When none match, 0x401 is thrown.
        /// </summary>
        public void GetRadioClass(string radioType, out string radioClass) {
            radioClass = String.Empty;
            string xpathExpression = "//CLASS[@type='" + radioType + "']";

            XmlNode radioTypeNode = mxmldcoMHXmlDoc.SelectSingleNode(xpathExpression);

            if (radioTypeNode != null) {
                radioClass = radioType;
            } else {
                xpathExpression = "//RADIO[NAME='" + radioType + "']/parent::*[@type]";
                radioTypeNode = mxmldcoMHXmlDoc.SelectSingleNode(xpathExpression);
                if (radioTypeNode == null) {
                    xpathExpression = "//RADIO/NAME[SUBNAME='" + radioType + "']/parent::*/parent::*[@type]";
                    radioTypeNode = mxmldcoMHXmlDoc.SelectSingleNode(xpathExpression);
                    if (radioTypeNode == null) {
                        CCustomException oEx = CDeviceInfo.HandleGeneralException(0x401, this.GetType().ToString(), "GetRadioType", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                        throw oEx;
                    }
                }
                // Both parent queries require a type attribute, so this attribute is present
                // whenever a node was found.
                radioClass = radioTypeNode.Attributes["type"].Value;
            }
            // Applied after all three paths, including the CLASS one; for example, with prdType
            // PHOENIX a class "PORTABLE" is returned as "PHOENIX_PORTABLE".
            if (prdType == ProductTypeEnum.PHOENIX) {
                radioClass = "PHOENIX_" + radioClass;
            }
        }
        public bool IsValidModelType(string modelType) {
            try {
                string xpathExpression = "//RADIO[NAME='" + modelType + "']";
                if (mxmldcoMHXmlDoc.SelectNodes(xpathExpression).Count < 1) {
                    return false;
                }
                else {
                    return true;
                }
            }
            catch(Exception) {
                // Any exception from the query, including one from an unloaded document, is
                // reported as false rather than thrown.
                return false;
            }
        }
        /// <summary>
        /// Never returns false: a number with no matching MODEL, after trimming surrounding
        /// whitespace, throws 0x402, so callers must catch rather than test the result.
        /// </summary>
        public bool IsValidModelNumber(string modelNumber) {

            string xpathExpression = "//*[MODEL='" + modelNumber.Trim() + "']";
            XmlNode radioNode = mxmldcoMHXmlDoc.SelectSingleNode(xpathExpression);

            if (radioNode == null) {
                custom_exception.CCustomException oEx = CDeviceInfo.HandleGeneralException(0x402, this.GetType().ToString(), "IsValidModelNumber", System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                throw oEx;
            }
            return true;
        }
        public bool IsDisplayModel(string modelNumber) {
            bool displayModel = false;
            // Uppercasing with the invariant culture means " abc " is looked up as "ABC";
            // IsValidModelNumber only trims.
            modelNumber = modelNumber.Trim().ToUpperInvariant();
            string xpathExpression = "//*[MODEL='" + modelNumber + "']";
            XmlNode radioNode = mxmldcoMHXmlDoc.SelectSingleNode(xpathExpression);

            if (radioNode == null) {
                custom_exception.CCustomException oEx = CDeviceInfo.HandleGeneralException(0x402, this.GetType().ToString(), "IsDisplayModel", System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                throw oEx;
            }

            // The answer depends only on the name of the element holding the MODEL: PORTABLE,
            // PORTABLELK and MOBILE give true, and any other name gives false.
            switch (radioNode.Name) {
                case "PORTABLE":
                case "PORTABLELK":
                case "MOBILE":
                    displayModel = true;
                    break;
                default:
                    displayModel = false;
                    break;
            }
            return displayModel;
        }
    }
}
