#!/bin/bash
# Builds and starts the app with start.sh on a new database (run/testdb), checks it over HTTP, stops it.
cd "$(dirname "$0")"
rm -rf run/testdb && mkdir -p run
DB=run/testdb ./start.sh > run/test.log 2>&1 &
server=$!
until curl -sf -o /dev/null http://127.0.0.1:8080/Help; do
    kill -0 $server 2>/dev/null || { cat run/test.log; echo "0 passed, 1 failed"; exit 1; }
    sleep 1
done
/usr/lib/postgresql/15/bin/psql -h 127.0.0.1 -p 5439 -U postgres -d systemdb -q -c "
INSERT INTO account VALUES ('u', 'p');
INSERT INTO store VALUES (1, 'Shop1', 'a.png', 'Street 1', '10,20'), (2, 'Shop2', 'b.png', 'Street 2', '30,40');
INSERT INTO promotion VALUES (1, 1, 'Sale10', '2026-01-01', '2026-02-01', true), (2, 1, 'Ended', NULL, NULL, false), (3, 2, 'Sale20', '2026-03-01', '2026-04-01', true);
INSERT INTO MerchantReward VALUES (1, 1, 'Cup', 10);"
pass=0 fail=0
# check NAME PATH WANT [NOTWANT]: GET PATH with curl options ${A[@]}; "body code" must match the regex WANT and not NOTWANT
check() {
    got=$(curl -s -w ' %{http_code}' "${A[@]}" "http://127.0.0.1:8080/$2")
    if [[ $got =~ $3 && ( -z $4 || ! $got =~ $4 ) ]]; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL $1: $got"; fi
}
A=()
check "anonymous caller" "api/Server/getLogin?UserName=a&PassWord=b" " 401$"
A=(-u u:x)
check "wrong Basic password" "api/Server/getReward" " 401$"
A=(-H "Authorization: Basic !")
check "malformed Basic header" "api/Server/getReward" " 401$"
A=(-u u:p)
check "getReward" "api/Server/getReward" '"IdSTORE":1,"Name":"Cup","Point":10}] 201$'
check "getLogin right password" "api/Server/getLogin?UserName=u&PassWord=p" "^true 201$"
check "getLogin wrong password" "api/Server/getLogin?UserName=u&PassWord=x" '^"Invalid database" 400$'
check "getListStore" "api/Server/getListStore" '"id":1,"Name":"Shop1",.*"promotion":"Sale10","daystart":"2026-01-01T00:00:00".* 201$' "Ended"
check "getListPromotion" "api/Server/getListPromotion?id=1" '"Description":"Sale10".*"Description":"Ended".* 201$' "Sale20"
check "getListPromotion bad id" "api/Server/getListPromotion?id=x" '"An error occurred while processing the request." 400$'
check "getLoginClient right" "api/Server/getLoginClient?UserName=u&PassWord=p" "^true 201$"
check "getLoginClient wrong" "api/Server/getLoginClient?UserName=u&PassWord=x" "^false 201$"
A=()
check "Help index" "Help" 'href="/Help/Api/GET-api-Server-getReward".*getLogin_UserName_PassWord".*getListStore".*getListPromotion_id".*getLoginClient_UserName_PassWord".* 200$'
check "Help page" "Help/Api/GET-api-Server-getLogin_UserName_PassWord" 'getLogin.*UserName.*PassWord.*application/bson.*Binary JSON content. See http://bsonspec.org for details.* 200$'
check "Help unknown api" "Help/Api/nothing" " 404$"
kill $server
wait $server
echo "$pass passed, $fail failed"
[ $fail = 0 ]
