using System;
using System.Runtime.CompilerServices;

using VM.Externe;
using Xunit;

// The tests share the VM (Module1.gpclVM).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WLangage.Runtime.Tests
{
    public unsafe class RuntimeTests
    {
        /// <summary>
        /// A Delegate whose link is the static Somme, with a return type that a test can change.
        /// </summary>
        class DelegueSomme : Delegate
        {
            public Type m_TypeRetour = typeof(Int32);

            public Func<Int32, Int32, Object> Lie(String sTypeDelegate)
            {
                CreateLink((IntPtr)(delegate*<CParamList*, void>)&Somme);
                // The delegate type is named by a full-name string; AnUnknownDelegateTypeThrows
                // expects an unknown name to raise TypeLoadException.
                return (Func<Int32, Int32, Object>)GetDelegate(sTypeDelegate);
            }

            public Object fWLDelegate(Int32 nA, Int32 nB)
            {
                using (Parameters parametres = CreateParameters())
                {
                    parametres.AddParameter(nA);
                    parametres.AddParameter(nB);
                    // m_TypeRetour decides the type of the result, and the using block disposes
                    // the parameters after Execute returns.
                    return Execute(parametres, m_TypeRetour);
                }
            }

            // The WLangage procedure, as the VM stand-in runs it.
            static void Somme(CParamList* pclParametres)
            {
                // Reads the parameters in the order they were added, so 2 and 3 set the return
                // value to 5.
                pclParametres->SetRetour((Int32)pclParametres->GetValeur(0) + (Int32)pclParametres->GetValeur(1));
            }
        }

        static Int32 nInitWDL()
        {
            return LiaisonInstance.nInitWDL("wd300vm", "Projet.wdl", 0, 1);
        }

        [Fact]
        public void nInitWDLLoadsTheVMAndGivesEachLibraryItsHandle()
        {
            // Cleared first, so the test proves that nInitWDL loads a VM itself rather than
            // reusing one left by an earlier test.
            Module1.gpclVM = null;
            Int32 nPremier = nInitWDL();
            Assert.True(Module1.gpclVM != null);
            Assert.NotEqual(nPremier, nInitWDL());
        }

        [Fact]
        public void nRunWDLLoadsTheVMAndReturnsWhatTheRunReturned()
        {
            Module1.gpclVM = null;
            Assert.Equal(0, LiaisonInstance.nRunWDL("wd300vm", "Projet.wdl", 0, 1, "Projet.wdp"));
            Assert.True(Module1.gpclVM != null);
        }

        [Fact]
        public void ADelegateCallsTheWLangageProcedure()
        {
            nInitWDL();
            // The expected 5 is Somme's sum of 2 and 3, so the delegate must reach the procedure
            // linked by CreateLink.
            Assert.Equal(5, new DelegueSomme().Lie("System.Func`3[System.Int32,System.Int32,System.Object]")(2, 3));

            using (Parameters parametres = Environment.GetGlobalExecutionContext().CreateParameters())
            {
                parametres.AddParameter("a");
                parametres.AddParameter("b");
                Assert.Equal("b", parametres.GetParameter(1));
            }
        }

        [Fact]
        public void AnUnknownDelegateTypeThrows()
        {
            nInitWDL();
            Assert.ThrowsAny<TypeLoadException>(() => new DelegueSomme().Lie("Inconnu.TypeDelegue"));
        }

        [Fact]
        public void TheReturnValueIsConvertedToTheReturnType()
        {
            nInitWDL();
            DelegueSomme clDelegue = new DelegueSomme { m_TypeRetour = typeof(Int64) };
            // With m_TypeRetour set to Int64, the Int32 sum must come back as 5L and not as 5.
            Assert.Equal(5L, clDelegue.Lie(typeof(Func<Int32, Int32, Object>).FullName)(2, 3));
        }

        [Fact]
        public void AGlobalProcedureCallIsPreparedThenEnded()
        {
            nInitWDL();
            // Added before Prepare, so Prepare must drop it: index 0 is expected to hold 1 and not
            // "ancien".
            GlobalProcedure.AddParam("ancien");
            GlobalProcedure.Prepare();
            GlobalProcedure.AddParam(1);
            // Both AddParam methods are expected to fill the same Module1.gpclParametresAppel
            // list.
            LiaisonInstance.AddParam("deux");
            Assert.Equal(1, Module1.gpclParametresAppel->GetValeur(0));
            Assert.Equal("deux", Module1.gpclParametresAppel->GetValeur(1));

            LiaisonInstance.TermineAppel();
            // After TermineAppel the list is empty, so reading index 0 throws from List<T>.
            Assert.Throws<ArgumentOutOfRangeException>(() => Module1.gpclParametresAppel->GetValeur(0));
        }

        [Fact]
        public void DisposeReleasesTheObjectUntilTheVMHasEnded()
        {
            Int32 nContexte = nInitWDL();
            CObjet clObjet = new CObjet { nReferences = 2 };
            new Instance(nContexte, &clObjet).Dispose();
            Assert.Equal(1, clObjet.nReferences);

            // Once Terminate has run, a second Dispose must leave the count at 1.
            Environment.Terminate();
            new Instance(nContexte, &clObjet).Dispose();
            // Cleared before the assert, so later tests do not get a terminated VM even if this
            // one fails.
            Module1.gpclVM = null;
            Assert.Equal(1, clObjet.nReferences);
        }

        [Fact]
        public void TermVMEndsTheVM()
        {
            nInitWDL();
            IVMExterne* pclVM = Module1.gpclVM;
            LiaisonInstance.TermVM();
            Module1.gpclVM = null;
            Assert.True(pclVM->bTermine);
        }

        [Fact]
        public void TheFirstUseOfEnvironmentSetsUpTheModule()
        {
            // Runs Environment's static constructor; the test expects this to leave the shared
            // call list created.
            RuntimeHelpers.RunClassConstructor(typeof(Environment).TypeHandle);
            Assert.True(Module1.gpclParametresAppel != null);
        }
    }

    public class WDObjetTests
    {
        class WDEntier : WDClasse
        {
            public Int32 m_nValeur;

            /// <summary>
            /// Casts without a check; EqualsAgainstAnotherTypeIsFalse expects Equals to return
            /// false for another type or for null.
            /// </summary>
            public override bool opEgal(WDObjet value) { return m_nValeur == ((WDEntier)value).m_nValeur; }

            public override string getString() { return m_nValeur.ToString(); }
        }

        [Fact]
        public void EqualsIsOpEgalAndToStringIsGetString()
        {
            Assert.True(new WDEntier { m_nValeur = 4 }.Equals(new WDEntier { m_nValeur = 4 }));
            Assert.False(new WDEntier { m_nValeur = 4 }.Equals(new WDEntier { m_nValeur = 5 }));
            Assert.Equal("4", new WDEntier { m_nValeur = 4 }.ToString());
        }

        [Fact]
        public void EqualsAgainstAnotherTypeIsFalse()
        {
            Assert.False(new WDEntier().Equals(new WDClasse()));
            Assert.False(new WDEntier().Equals(null));
        }

        [Fact]
        public void AnOperationNotOverriddenRaisesError200019()
        {
            // WDEntier does not override opPlus, so the base class is expected to throw with
            // 200019 in the message.
            NotSupportedException clErreur = Assert.Throws<NotSupportedException>(() => new WDEntier().opPlus(1));
            Assert.Contains("200019", clErreur.Message);
        }
    }
}
