// Plays the two sides that call WLangage.Runtime: the .NET code generated from WLangage,
// and the WLangage side, through the VM stand-in in stubs/.
using System;

using VM.Externe;
using WLangage.Runtime;

/// <summary>
/// Each call below runs the procedure Somme with the values it was given, through
/// WLangage.Runtime.Delegate.
/// </summary>
unsafe class Program
{
    // A WLangage procedure, as the VM stand-in runs it: returns the sum of its two parameters.
    static void Somme(CParamList* pclParametres)
    {
        pclParametres->SetRetour((Int32)pclParametres->GetValeur(0) + (Int32)pclParametres->GetValeur(1));
    }

    static void Main()
    {
        Console.WriteLine("nInitWDL(Projet.wdl): " + LiaisonInstance.nInitWDL("wd300vm", "Projet.wdl", 0, 1));
        Console.WriteLine("nInitWDL(Outils.wdl): " + LiaisonInstance.nInitWDL("wd300vm", "Outils.wdl", 0, 1));

        DelegueSomme clDelegue = new DelegueSomme();
        // This needs a loaded VM. CreateLink takes its execution context from Module1.gpclVM,
        // which nInitWDL set above.
        clDelegue.CreateLink((IntPtr)(delegate*<CParamList*, void>)&Somme);
        Func<Int32, Int32, Int32> fSomme = clDelegue.GetDelegateSomme();
        Console.WriteLine("Somme(2, 3): " + fSomme(2, 3));
        Console.WriteLine("Somme(40, 2): " + fSomme(40, 2));

        // Prepare empties the shared call list, so only "Bonjour" is passed to the run below.
        GlobalProcedure.Prepare();
        GlobalProcedure.AddParam("Bonjour");

        Console.WriteLine("nRunWDL(Projet.wdp): " + LiaisonInstance.nRunWDL("wd300vm", "Projet.wdl", 0, 1, "Projet.wdp"));
        LiaisonInstance.TermVM();
    }
}

class DelegueSomme : WLangage.Runtime.Delegate
{
    public Func<Int32, Int32, Int32> GetDelegateSomme()
    {
        // The name must give a delegate type that matches fWLDelegate (two Int32 in, Int32 out),
        // or CreateDelegate throws.
        return (Func<Int32, Int32, Int32>)GetDelegate("System.Func`3[System.Int32,System.Int32,System.Int32]");
    }

    public Int32 fWLDelegate(Int32 nA, Int32 nB)
    {
        using (Parameters parametres = CreateParameters())
        {
            parametres.AddParameter(nA);
            parametres.AddParameter(nB);
            // The return value is read and converted before the using block frees the list.
            return (Int32)Execute(parametres, typeof(Int32));
        }
    }
}
