/*
 * Checks the SDK's Param and BackendReturnObject on their own, with no server call: how Param
 * turns maps, nested Params and arrays into its SortedList value, how a repeated key and a later
 * Add affect an earlier GetValue, which status codes count as success, and how GetInDate reads an
 * insert's reply.
 */
using System.Collections;
using System.Collections.Generic;
using BackEnd;
using LitJson;
using Xunit;

// The rules the SDK's own Param and BackendReturnObject carry.
public class SdkCoreTests
{
    [Fact]
    public void ParamTurnsMapsAndNestedParamsIntoSortedListsAndKeepsArrays()
    {
        Param inner = new Param();
        inner.Add("pp", "qq");
        Param param = new Param();
        // The map's keys are added as b then a, so the sorted order checked below comes from Param
        // and not from insertion order.
        param.Add("dic_num", new Dictionary<string, int> { { "b", 2 }, { "a", 1 } });
        param.Add("param", inner);
        param.Add("list_num", new[] { 400, 500 });

        SortedList value = param.GetValue();

        SortedList map = Assert.IsType<SortedList>(value["dic_num"]);
        Assert.Equal(new object[] { "a", "b" }, new ArrayList(map.Keys).ToArray());
        Assert.Equal("qq", Assert.IsType<SortedList>(value["param"])["pp"]);
        Assert.Equal(new[] { 400, 500 }, value["list_num"]);
        // LitJson writes the keys in the SortedList's order, so the JSON is fully sorted at every
        // level: dic_num, list_num, param, and a before b inside the map.
        Assert.Equal("{\"dic_num\":{\"a\":1,\"b\":2},\"list_num\":[400,500],\"param\":{\"pp\":\"qq\"}}", JsonMapper.ToJson(value));
    }

    [Fact]
    public void ParamKeepsTheLastValueOfAKeyAndGetValueIsASnapshot()
    {
        Param param = new Param();
        param.Add("gem", 1);
        // A second Add of the same key replaces the first value, even when its type differs.
        param.Add("gem", "300");
        // GetValue's result is a snapshot: the Adds after it change neither the gem it holds nor
        // its single entry.
        SortedList before = param.GetValue();
        param.Add("gem", 5);
        param.Add("coin", 7L);

        Assert.Equal("300", before["gem"]);
        Assert.Single(before);
        Assert.Equal(5, param.GetValue()["gem"]);
    }

    [Fact]
    public void OnlyA2xxStatusIsSuccess()
    {
        BackendReturnObject bro = new BackendReturnObject();
        // A fresh object has no status code, and that counts as failure.
        Assert.False(bro.IsSuccess());
        foreach (string code in new[] { "200", "201", "204" })
        {
            bro.SetStatusCode(code);
            Assert.True(bro.IsSuccess(), code);
        }
        foreach (string code in new[] { "400", "404", "408", "500" })
        {
            bro.SetStatusCode(code);
            Assert.False(bro.IsSuccess(), code);
        }
        // Clear drops the status code back to null, so IsSuccess is false again.
        bro.Clear();
        Assert.False(bro.IsSuccess());
        Assert.Null(bro.GetStatusCode());
    }

    [Fact]
    public void GetInDateReadsTheInDateOfAnInsertsReply()
    {
        BackendReturnObject bro = new BackendReturnObject();
        Assert.Null(bro.GetInDate());
        bro.SetStatusCode("200");
        // GetInDate reads the inDate field of the return value's JSON; before a return value is
        // set it gives null.
        bro.SetReturnValue("{\"inDate\": \"2024-03-01T09:05:09.123Z\"}");
        Assert.Equal("2024-03-01T09:05:09.123Z", bro.GetInDate());
        Assert.Contains("2024-03-01T09:05:09.123Z", bro.ToString());
    }
}
