/*
 * Prints catalogue details of one model to the console. It builds a CModelHandler from the folder
 * holding the running assembly, optionally for a product uuid. It then asks the handler for model
 * info, radio class, display and repeater flags, tuner values, CFS features and finally the
 * product name for the given region. Exit code 0 means everything was printed, 1 means a
 * CCustomException whose message went to standard error, and 2 means too few arguments.
 */
using System;
using System.IO;
using System.Xml;
using custom_exception;
using modelhandler;

/// <summary>
/// Prints what the catalogue beside this program says of one model:
/// example &lt;model&gt; &lt;region&gt; [uuid]
/// </summary>
public static class Program
{
    public static int Main(string[] args) {
        if (args.Length < 2) {
            Console.Error.WriteLine("usage: example <model> <region> [uuid]");
            return 2;
        }
        string modelNumber = args[0];
        string installPath = Path.GetDirectoryName(typeof(Program).Assembly.Location);
        try {
            // A third argument is taken as a product uuid; a uuid the handler doesn't accept
            // throws CCustomException 0x401 here, before anything is printed.
            CModelHandler handler = args.Length > 2 ? new CModelHandler(installPath, args[2]) : new CModelHandler(installPath);
            CModelHandler.ModelInfoStruct info = handler.GetModelInfo(modelNumber);
            string radioClass = string.Empty;
            handler.GetRadioType(modelNumber, ref radioClass);
            XmlNodeList features;
            handler.GetCFSFeature(modelNumber, out features);

            Console.WriteLine("Product type:       " + handler.ProductType);
            Console.WriteLine("Model type:         " + info.ModelType);
            Console.WriteLine("Frequency:          " + info.FreqType);
            Console.WriteLine("Power level:        " + info.PowerLevel);
            Console.WriteLine("Portable type:      " + info.PortableType);
            Console.WriteLine("Sub-model:          " + info.SubModelType);
            Console.WriteLine("Radio class:        " + radioClass);
            Console.WriteLine("Display model:      " + handler.IsDisplayModel(modelNumber));
            Console.WriteLine("Repeater type:      " + handler.GetRepeaterType(modelNumber));
            Console.WriteLine("Tuner sub-model:    " + handler.GetTunerSubModel(modelNumber));
            Console.WriteLine("Tuner sub-freq:     " + handler.GetTunerSubFreqType(modelNumber));
            foreach (XmlNode feature in features) {
                Console.WriteLine("CFS feature:        " + feature.InnerText);
            }
            string productName = string.Empty;
            // The region is used only here, so a region the model lacks (code 0x423) fails after
            // every other line has already been printed.
            handler.GetProductName(modelNumber, args[1], ref productName);
            Console.WriteLine("Product name (" + args[1] + "): " + productName);
            return 0;
        } catch (CCustomException ex) {
            Console.Error.WriteLine(ex.Message);
            return 1;
        }
    }
}
