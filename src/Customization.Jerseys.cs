/*
 * Applies the saved jersey choices to the player models, and runs the opening, closing and fading
 * of the jersey and match settings screens. Each side's choice is an index kept in PlayerPrefs
 * under a "sira_" key. The four Start methods read that index, put the Blue_formalar or
 * Red_formalar texture at it on the Base_mesh child of a preview model and of an in-game "_Real"
 * model, and write a one-based "n / customizeRange" counter. The random methods change only the
 * red in-game models and write no key. closeCustomize writes the "sira_" keys back from their "2"
 * copies before calling the Start methods, then fades out through successcloseCustomize, whose
 * delayed deactivation openCustomize can cancel.
 */
using UnityEngine;
using System.Collections;

public partial class Customization : MonoBehaviour {

	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Gives both red in-game models one random jersey and does not save it.
	/// </summary>
	public void randomCustFormsNormal(){
		// Random.Range with ints leaves out the upper bound, so a Length of 8 gives 0 to 7 and
		// every jersey can come up. With an empty array it returns 0, and the indexing below
		// throws.
		int index = Random.Range(0,Red_formalar.Length);
		
		// Only the "_Real" models change. The previews and the "sira_redpivot" and "sira_redguard"
		// keys keep the saved choice, so a later redpivotStart or redguardStart puts that choice
		// back. FindChild looks only for a direct child named "Base_mesh", and without one the
		// chain throws on a null.
		dummyredpivot_Real.transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = Red_formalar[index];
		// Same index as the pivot, so both red players wear the same jersey.
		dummyredguard_Real.transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = Red_formalar[index];
	}
	
	/// <summary>
	/// Same body as randomCustFormsNormal, so this mode draws the red jerseys the same way.
	/// </summary>
	public void randomCustFormsMulti(){

		// Again a value from 0 up to Length minus one, shared by both models below.
		int index = Random.Range(0,Red_formalar.Length);

		dummyredpivot_Real.transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = Red_formalar[index];
		dummyredguard_Real.transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = Red_formalar[index];
	}
	
	/// <summary>
	/// Empty, so calling it leaves the red models with whatever textures they already had.
	/// </summary>
	public void randomCustFormsTournament(){
	}
	
	/// <summary>
	/// Shows the saved blue pivot jersey on its preview and in-game models and refreshes the blue
	/// pivot counter. The index is read from "sira_bluepivot" each time it is used. GetInt gives 0
	/// for a key that was never written, so with nothing saved the first jersey shows.
	/// </summary>
	public void bluepivotStart(){
		// There is no range check. A saved value outside Blue_formalar throws here, before the
		// in-game model or the label changes.
		dummybluepivot_.transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = Blue_formalar[UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")];
		
		
		// Same index on the in-game model, so the preview and the match show the same jersey.
		dummybluepivot_Real.transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = Blue_formalar[UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")];
		
		// Every branch writes the same text, so the chain only limits the update to saved values 0
		// through 39. Any other value leaves the label with its previous text.
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==0){
				// The display is one-based: a saved 4 with a customizeRange of 12 gives "5 / 12".
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==1){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==2){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==3){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==4){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==5){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==6){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==7){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==8){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==9){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==10){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==11){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==12){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==13){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==14){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==15){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==16){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==17){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==18){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==19){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==20){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==21){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==22){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==23){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==24){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==25){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==26){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==27){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==28){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==29){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==30){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==31){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==32){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==33){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==34){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==35){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==36){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==37){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==38){
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")==39){
				// Last case. Index 39, shown as 40, is the highest value that refreshes this
				// label.
				bluepivot_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_bluepivot")+1).ToString()+" / "+customizeRange.ToString();
		}

	
	}

	/// <summary>
	/// Sets the guard's preview and in-game models and refreshes the guard counter label. The
	/// texture and the label both read "sira_blueguard".
	/// </summary>
	public void blueguardStart(){
		// The texture index comes from "sira_blueguard" and is used without a range check. An
		// out-of-range value throws here, before the in-game model or the label is touched.
		dummyblueguard_.transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = Blue_formalar[UnityEngine.PlayerPrefs.GetInt("sira_blueguard")];
		// Same index as the preview, on the in-game guard model.
		dummyblueguard_Real.transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = Blue_formalar[UnityEngine.PlayerPrefs.GetInt("sira_blueguard")];
		
		// As in bluepivotStart, the branches differ only in the value tested. The label changes
		// only for saved values 0 through 39 and otherwise keeps its old text.
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==0){
				// A saved 0 shows "1 / " followed by customizeRange.
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==1){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==2){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==3){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==4){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==5){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==6){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==7){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==8){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==9){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==10){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==11){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==12){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==13){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==14){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==15){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==16){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==17){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==18){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==19){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==20){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==21){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==22){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==23){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==24){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==25){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==26){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==27){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==28){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==29){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==30){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==31){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==32){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==33){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==34){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==35){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==36){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==37){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==38){
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}else
		if(UnityEngine.PlayerPrefs.GetInt("sira_blueguard")==39){
				// Last branch. 39 is the highest saved value that updates the guard label.
				blueguard_Counterform.GetComponent<UILabel>().text = (UnityEngine.PlayerPrefs.GetInt("sira_blueguard")+1).ToString()+" / "+customizeRange.ToString();
		}

	
	}

	/// <summary>
	/// Red counterpart of bluepivotStart: the saved "sira_redpivot" jersey onto the preview and
	/// in-game models, and the one-based counter label.
	/// </summary>
	public void redpivotStart(){
		// Read once and used for all three writes. Unlike the blue chains, the label here is
		// written for any value that got past the indexing, with no limit at 39.
		int sira = PlayerPrefs.GetInt("sira_redpivot");
		dummyredpivot_.transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = Red_formalar[sira];
		dummyredpivot_Real.transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = Red_formalar[sira];
		// For example, a saved 2 with a customizeRange of 10 gives "3 / 10".
		redpivot_Counterform.GetComponent<UILabel>().text = (sira+1).ToString()+" / "+customizeRange.ToString();
	}

	/// <summary>
	/// Red guard counterpart of redpivotStart. The preview, the in-game model and the counter all
	/// come from one read of "sira_redguard".
	/// </summary>
	public void redguardStart(){
		// A missing key reads as 0, which selects the first red jersey.
		int sira = PlayerPrefs.GetInt("sira_redguard");
		dummyredguard_.transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = Red_formalar[sira];
		dummyredguard_Real.transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = Red_formalar[sira];
		// Reached only if both indexings above succeeded.
		redguard_Counterform.GetComponent<UILabel>().text = (sira+1).ToString()+" / "+customizeRange.ToString();
	}

	/// <summary>
	/// The caller has already shown blueCustPanel. The red side is edited only when two teams are
	/// chosen here (currentStartStatus "2"); against the CPU the red jerseys are random.
	/// </summary>
	public void openCustomize(){
		// This matches the string that successcloseCustomize used to start the coroutine. A
		// coroutine started from an IEnumerator could not be stopped this way.
		StopCoroutine("customizeDeaktif");
		// Switched on again here because customizeDeaktif, when it ran to the end, switched both
		// inner panels off.
		BlueCustomizePanelObj.SetActive(true);
		// Any other currentStartStatus hides the red panel, even if an earlier opening showed it.
		RedCustomizePanelObj.SetActive(currentStartStatus == "2");
		// successcloseCustomize clears this flag again, and closeCustomize also goes through that
		// method.
		m.redCostimizeEnable = true;
	}

	/// <summary>
	/// Ends editing and keeps the current choices. The flag drops at once, while the panel fades
	/// over 0.1 s and is switched off later.
	/// </summary>
	public void successcloseCustomize(){
		m.redCostimizeEnable = false;
		// Tweens the alpha to 0 over 0.1 s. The panel stays active, with its children, until
		// customizeDeaktif runs.
		TweenAlpha.Begin(blueCustPanel, 0.1f, 0);
		// Started by its name string, which is what lets StopCoroutine in openCustomize cancel it.
		StartCoroutine("customizeDeaktif");
	}

	// Started by name so that openCustomize can stop it when the screen comes back during the fade.
	IEnumerator customizeDeaktif(){
		// The wait of 0.3 s is longer than the 0.1 s fade, so the panel is already invisible when
		// it is switched off.
		yield return new WaitForSeconds(0.3f);
		// All three objects go off together. openCustomize switches the two inner panels back on
		// but not blueCustPanel.
		blueCustPanel.SetActive(false);
		BlueCustomizePanelObj.SetActive(false);
		RedCustomizePanelObj.SetActive(false);
	}

	/// <summary>
	/// Escape: the "2" keys, written when the screen opened, hold the choices from before editing.
	/// The menu is left as it was before the screen opened, without the mode cpuvscpuPlayerStart set.
	/// </summary>
	public void closeCustomize(){
		// Cleared first. Nothing later in this method reads it.
		m._cpuvscpumode = false;
		// The keys must be written before the Start calls below, because those methods read
		// PlayerPrefs and not a field. A "2" key that was never written reads as 0, so that side
		// goes back to the first jersey.
		PlayerPrefs.SetInt("sira_bluepivot", PlayerPrefs.GetInt("sira_bluepivot2"));
		PlayerPrefs.SetInt("sira_blueguard", PlayerPrefs.GetInt("sira_blueguard2"));
		PlayerPrefs.SetInt("sira_redpivot", PlayerPrefs.GetInt("sira_redpivot2"));
		PlayerPrefs.SetInt("sira_redguard", PlayerPrefs.GetInt("sira_redguard2"));
		// Applies each restored choice, so the previews, in-game models and counters all match the
		// restored keys and any edits made on the screen are replaced.
		bluepivotStart();
		blueguardStart();
		redpivotStart();
		redguardStart();
		// Uses the same fade and delayed deactivation as the confirm path, so both ways out close
		// the screen alike.
		successcloseCustomize();
	}

	/// <summary>
	/// Switched on before the tween starts, so the fade from its current alpha to 1 over 0.3 s can
	/// be seen.
	/// </summary>
	public void MatchSettingsPanelPanelIn(){
		MatchSettingsPanel.SetActive(true);
		m.matchSettingsEnable = true;
		TweenAlpha.Begin(MatchSettingsPanel, 0.3f, 1);
	}

	public void MatchSettingsPanelPanelOut(){
		// The flag drops at once, before the panel is gone.
		m.matchSettingsEnable = false;
		TweenAlpha.Begin(MatchSettingsPanel, 0.3f, 0);
		// Started from an IEnumerator and not by name, so StopCoroutine with a string cannot stop
		// it. Each call starts its own 0.3 s wait.
		StartCoroutine(panelDeaktif(MatchSettingsPanel));
	}

	// Deactivates the panel once its fade is over, as MainScript's panelDeaktif does.
	IEnumerator panelDeaktif(GameObject panel){
		// The wait equals the 0.3 s fade, so the panel goes inactive once its alpha has reached 0.
		yield return new WaitForSeconds(0.3f);
		panel.SetActive(false);
	}

	/// <summary>
	/// Fills the screen from what is saved, with the words the buttons write: powerUpStatus_ 0 is
	/// ON and 1 OFF; weatherStatus_ 0 NORMAL, 1 RAIN, 2 SNOW.
	/// </summary>
	IEnumerator setet(){
		// Each gold label gets the same saved currentGold_ value. An empty array leaves nothing to
		// set.
		for(int i = 0; i < goldBarLabels.Length; i++){
			goldBarLabels[i].GetComponent<UILabel>().text = PlayerPrefs.GetInt("currentGold_").ToString();
		}
		// A weatherStatus_ outside 0 to 2 throws on the lookup below, and the labels after that
		// point stay unset.
		string[] havaDurumu = {"NORMAL", "RAIN", "SNOW"};
		// The count is fixed at two, so powerUpTexts and weatherTexts each need at least two
		// entries. Any entries after the second are not touched.
		for(int i = 0; i < 2; i++){
			// Only 1 shows OFF. A 0, a missing key or any other number shows ON.
			powerUpTexts[i].GetComponent<UILabel>().text = PlayerPrefs.GetInt("powerUpStatus_") == 1 ? "OFF" : "ON";
			weatherTexts[i].GetComponent<UILabel>().text = havaDurumu[PlayerPrefs.GetInt("weatherStatus_")];
		}
		// All labels are set before this first yield, so they change on the frame the coroutine
		// starts. The single yield only ends it one frame later.
		yield return null;
	}

}
