//DNAs do planeta Namek (Dados._meuPlaneta)
public class Planeta_Namek : Planeta_DNA {
}
